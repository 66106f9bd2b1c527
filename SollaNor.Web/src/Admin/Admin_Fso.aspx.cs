/*
 * Admin editor for site template files under the templets folder. BindDirectory adds a root node,
 * and GetDirAndFiles lists one level of folders and files beneath a given path. Folder nodes are
 * expanded lazily, only when selected. Selecting a file whose name matches the text-type pattern
 * reads it as GB2312 into tbxConten and enables saving. btnOk_Click writes the box back to the
 * path held in lblPath, which is the only state carried from selection to save.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text.RegularExpressions;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web.Admin
{
    public partial class Admin_Fso : PageBaseClass
    {
        #region "自定义函数"
       
        /// <summary>
        ///     网页加载;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true,true);
            }
            OperaTips.ShowTips("演示站点，不提供此功能！", Request.RawUrl,false, false, false);
            Response.End();
            if (!IsPostBack)
            {
                BindDirectory();
               
            }
        }
        /// <summary>
        /// 绑定目录文件;
        /// </summary>
        protected void BindDirectory()
        {
            // The root's value is the site-relative folder written with backslashes. Children
            // store only their own names, so the TreeView's ValuePath joins them into a full
            // relative path.
            TreeNode node = new TreeNode("模板列表", "\\templets\\");
            node.ImageUrl = "/admin/images/blog.gif";
            tvList.Nodes.Add(node);
            GetDirAndFiles("\\templets\\", node);
        }
        /// <summary>
        /// 加载目录;
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="node"></param>
        protected void GetDirAndFiles(string dirName, TreeNode node)
        {
            string[] directories = Directory.GetDirectories(Server.MapPath(dirName));
            foreach (string directory in directories)
            {
                // Keeps the text after the last backslash, which is the bare folder name taken
                // from the full physical path.
                string folderName = directory.Substring(directory.LastIndexOf("\\") + 1, directory.Length - directory.LastIndexOf("\\") - 1);
                TreeNode folderNode = new TreeNode(folderName, folderName);
                folderNode.ImageUrl = "/admin/images/closefolder.gif";
                node.ChildNodes.Add(folderNode);
            }
            // Only immediate entries are listed; deeper levels are filled in on demand by
            // tvList_SelectedNodeChanged.
            string[] files = Directory.GetFiles(Server.MapPath(dirName));
            foreach (string file in files)
            {
                string fileName = file.Substring(file.LastIndexOf("\\") + 1, file.Length - file.LastIndexOf("\\") - 1);
                TreeNode fileNode = new TreeNode(fileName, fileName);
                fileNode.ImageUrl = "/admin/images/singlepage.gif";
                node.ChildNodes.Add(fileNode);
            }
        }
        #endregion
        #region "Web 窗体设计器生成的代码"

        protected void tvList_SelectedNodeChanged(object sender, EventArgs e)
        {
            // ValuePath joins node values with '/', so the root plus folder foo gives
            // \templets\/foo. The two replaces turn that into /templets/foo.
            lblPath.Text = this.tvList.SelectedNode.ValuePath.Replace("\\", "/").Replace("//","/");//得到选中页的ValuePath值已备查询
            // The folder icon is what marks a node as a directory; file nodes carry a different
            // image.
            if (this.tvList.SelectedNode.ImageUrl.IndexOf("closefolder.gif") != -1)
            {
                tbxConten.Text = "";
                // Children are loaded only while the node has none, so re-selecting a filled
                // folder adds no duplicates. An empty folder is rescanned each time it is
                // selected.
                if (this.tvList.SelectedNode.ChildNodes.Count <= 0)
                {
                    this.tvList.SelectedNode.ChildNodes.Clear();
                    GetDirAndFiles(this.tvList.SelectedNode.ValuePath, this.tvList.SelectedNode);
                }
            }
            else
            {
                
                // The pattern is unanchored and matches anywhere in the name, so .html passes
                // through .htm and .json through .js.
                Regex r = new Regex(@"\.htm|\.css|\.js|\.txt", RegexOptions.IgnoreCase);
                if (r.Match(this.tvList.SelectedNode.Value).Success)
                {
                    using (FileStream fs = new FileStream(Server.MapPath(this.tvList.SelectedNode.ValuePath), FileMode.Open, FileAccess.Read))
                    {
                        // The encoding here must match the one used when saving, or non-ASCII text
                        // changes on the round trip.
                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("GB2312")))
                        {
                            // The save button is enabled only after a matching file has been
                            // loaded.
                            btnOk.Enabled = true;
                            tbxConten.Text = sr.ReadToEnd();
                        }
                    }
                }
                else
                {

                    tbxConten.Text = "";
                }
      
            }
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (tbxConten.Text.Length <= 0)
            {
                OperaTips.ShowTipsWithJs(this, "抱歉，文件内容不能为空！");
                return;
            }
            Regex r = new Regex(@"\.htm|\.css|\.js|\.txt", RegexOptions.IgnoreCase);
            // The stored path is rechecked against the same pattern, so only paths that look like
            // text files are written.
            if (r.Match(lblPath.Text).Success)
            {
                try
                {
                    // FileMode.Create truncates an existing file, or creates a new one, before
                    // writing.
                    using (FileStream fs = new FileStream(Server.MapPath(lblPath.Text), FileMode.Create, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312")))
                        {
                            sw.Write(tbxConten.Text);
                            OperaTips.ShowTipsWithJs(this, "恭喜，文件修改成功！");
                        }
                    }
                }
                catch (IOException er)
                {
                    // Only IOException is caught here, and its message is shown to the user; other
                    // exceptions propagate.
                    OperaTips.ShowTipsWithJs(this, er.Message.ToString());
                }

            }
        }
        #endregion
    }
}
