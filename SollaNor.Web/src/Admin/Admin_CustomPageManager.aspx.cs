/*
 * Creates and edits custom pages that are stored as WeldeNex_Page rows and also written out as
 * static files at the path the admin enters. Page_Load, after the admin check, shows a demo-site
 * notice and ends the response. ExistTempFile looks for common.htm in the current template folder
 * and offers it in ddlType, and Bind uses cmd to choose add, edit or look. btnOk_Click either
 * fills the four placeholder tags of common.htm with the posted title, keywords, description and
 * content or takes the raw content. It hands the result to CreatePage and then inserts or updates
 * the row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SollaNor.Web.Admin
{
    public partial class Admin_CustomPageManager : PageBaseClass
    {
        /// <summary>
        /// Page ID from the query string. BindData and btnOk_Click load the row by it, and
        /// btnOk_Click loads it for add as well.
        /// </summary>
        private int id = qsRequest.GetInt("id", false);

        private String cmd = qsRequest.GetString("cmd").ToLower();

        /// <summary>
        /// Holds "true" or "false" as text. It is set to "true" when common.htm exists and
        /// overwritten from the stored P_IsOnTemp in BindData.
        /// </summary>
        public string isExist = "false";
        protected void Page_Load(object sender, EventArgs e)
        {
            //检查登录
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }
            //演示站
            OperaTips.ShowTips("演示站点，不提供此功能！", Request.RawUrl, false, false, false);
            // Response.End stops the request here, before the template check and the binding
            // below.
            Response.End();
            ExistTempFile(false);

            if (!IsPostBack)
            {
                Bind();

            }

        }

        /// <summary>
        /// 检查模板文件是否存在
        /// </summary>
        public void ExistTempFile(bool isShowTip)
        {
            // The virtual path is TempletsHelper.tempDir, then the configured template name from
            // WebConfig.Templets, then "/common.htm".
            string path = TempletsHelper.tempDir + WebConfig.Templets + "/common.htm";
            if (!File.Exists(Server.MapPath(path)))
            {
                // Without common.htm a page cannot be based on the template, so the checkbox is
                // disabled. The tip is shown only when the caller passes true.
                cbxIstemp.Enabled = false;
                if (isShowTip)
                {
                    OperaTips.ShowTips("抱歉，当前模板文件夹下面的模板文件common.htm不存在！", "Admin_CustomPage.Aspx", false, true, false);
                }
            }
            else
            {
                isExist = "true";

                // The list is cleared so it holds only common.htm, whose value is the virtual path
                // that btnOk_Click later maps and reads.
                ddlType.Items.Clear();
                ddlType.Items.Add(new ListItem("common.htm", path));
            }
        }



        /// <summary>
        /// 绑定
        /// </summary>
        private void Bind()
        {
            // A cmd other than add, edit or look changes nothing here, so every control stays
            // visible and empty.
            switch (cmd)
            {
                case "add":
                    idTr.Visible = false;
                    HideLabels();
                    break;
                case "edit":
                    HideLabels();
                    BindData();
                    break;
                case "look":
                    HideInputs();
                    BindData();
                    break;
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            WeldeNex_PageEntity entity = BusinessFacadeFrameWork.WeldeNex_PageDisp(id);
            lblID.Text = entity.PageID.ToString();
            tbxTitle.Text = entity.P_Title;
            tbxPath.Text = entity.P_Path;
            tbxKeyword.Text = entity.P_Keywords;
            tbxDesc.Text = entity.P_Description;
            tbxContent.Text = entity.P_Content;
            cbxIstemp.Checked = entity.P_IsOnTemp;
            // isExist follows the stored flag here, replacing the value ExistTempFile set earlier.
            isExist = entity.P_IsOnTemp ? "true" : "false";
        }

        /// <summary>
        /// 隐藏输入框
        /// </summary>
        private void HideInputs()
        {
            tbxTitle.Visible = false;
            btnOk.Enabled = false;
        }

        /// <summary>
        /// 隐藏数据
        /// </summary>
        private void HideLabels()
        {
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            WeldeNex_PageEntity entity =
                    BusinessFacadeFrameWork.WeldeNex_PageDisp(id);
            entity.PageID = id;
            entity.P_Path = qsRequest.GetString(tbxPath.UniqueID);
            // The path is made root-relative: "about/us.htm" becomes "/about/us.htm", and a path
            // with no slash at all, such as "us.htm", also gets one.
            if (entity.P_Path.IndexOf('/') != 0)
            {
                entity.P_Path = entity.P_Path.Insert(0, "/");
            }
            entity.P_Content = qsRequest.GetString(tbxContent.UniqueID);
            entity.P_IsOnTemp = cbxIstemp.Checked;

            if (entity.P_IsOnTemp)
            {
                // Only a posted value that matches a ddlType item is used; otherwise P_TempPath is
                // empty.
                ListItem tempItem = ddlType.Items.FindByValue(qsRequest.GetString(ddlType.UniqueID));
                entity.P_TempPath = tempItem != null ? tempItem.Value : string.Empty;
                // Keywords, description and title are taken from the form only in template mode;
                // otherwise the loaded entity keeps its stored values.
                entity.P_Keywords = qsRequest.GetString(tbxKeyword.UniqueID);
                entity.P_Description = qsRequest.GetString(tbxDesc.UniqueID);
                entity.P_Title = qsRequest.GetString(tbxTitle.UniqueID);
                try
                {
                    // The template is read as GB2312, the same encoding CreatePage writes with.
                    using (StreamReader reader = new StreamReader(Server.MapPath(entity.P_TempPath),
            System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        string temp = reader.ReadToEnd();
                        // Each tag, e.g. {gp:config,fieldname="Title"/}, is matched
                        // case-insensitively and every occurrence is replaced with the posted
                        // value. The braces match literally because no quantifier digits follow
                        // them.
                        Regex reg = new Regex(@"{gp:config,fieldname=""Title""/}", RegexOptions.IgnoreCase);
                        temp = reg.Replace(temp, entity.P_Title);
                        reg = new Regex(@"{gp:config,fieldname=""keyWords""/}", RegexOptions.IgnoreCase);
                        temp = reg.Replace(temp, entity.P_Keywords);
                        reg = new Regex(@"{gp:config,fieldname=""Description""/}", RegexOptions.IgnoreCase);
                        temp = reg.Replace(temp, entity.P_Description);
                        reg = new Regex(@"{gp:config,fieldname=""Content""/}", RegexOptions.IgnoreCase);
                        temp = reg.Replace(temp, entity.P_Content);
                        CreatePage(entity.P_Path, temp);
                    }
                }
                catch
                {
                    // Errors thrown in this block, such as a missing or unreadable template file,
                    // show this message.
                    OperaTips.ShowTips("无法读取模板文件common.html内容！", "Admin_CustomPage.Aspx", false, true, false);
                }
            }
            else
            {
                // Without a template the posted content is written as it is.
                CreatePage(entity.P_Path, entity.P_Content);
            }
            // Only add and edit set an action. In look mode the save button was disabled by
            // HideInputs.
            switch (cmd)
            {
                case "add":
                    entity.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                    entity.DataTable_Action_ = "Update";
                    break;
            }
            // The database row is saved after the file has been written.
            BusinessFacadeFrameWork.WeldeNex_PageInsertUpdateDelete(entity);
            OperaTips.ShowTips("恭喜操作完成！", "Admin_CustomPage.Aspx", true, true, false);

        }

        public void CreatePage(string path, string content)
        {
            // The directory part keeps the trailing slash: for "/about/us.htm" it is "/about/",
            // which is created if it does not exist.
            int index = path.LastIndexOf('/');
            string dir = Server.MapPath(path.Substring(0, (index + 1)));
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch
            {
                OperaTips.ShowTips("无法创建目录，请确认是否有足够权限！", "Admin_CustomPage.Aspx", true, true, false);
            }

            try
            {
                // FileMode.Create replaces any existing file at the path with the new content.
                using (FileStream fs = new FileStream(Server.MapPath(path), FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        string temp = content;
                        // The content then runs through the helper for the template marked open in
                        // WeldeNex_Templets, which resolves Include tags, Config tags and repeat
                        // blocks. If the query returns an empty result the content is written
                        // unchanged.
                        string path1 = BusinessFacadeFrameWork.execSQL("select t_path from weldenex_templets where t_isopen=True");
                        if (!string.IsNullOrEmpty(path1))
                        {
                            TempletsHelper th = new TempletsHelper(path1, "");
                            temp = th.ReplaceAllInclude(temp, "Include");
                            temp = th.ReplaceAllSingle(temp, "Config");
                            temp = th.ReplaceRepeatTemp(temp);
                        }
                        sw.Write(temp);
                    }
                }
            }
            catch
            {
                OperaTips.ShowTips("无法创建文件，请确认是否有足够权限！", "Admin_CustomPage.Aspx", true, true, false);
            }
        }
    }
}
