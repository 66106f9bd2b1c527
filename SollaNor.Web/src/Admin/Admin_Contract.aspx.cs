/*
 * Lets an administrator view and edit one user's contract record, chosen by the uid query-string
 * value. Bind loads that user into the sign and check lists, the remark box and the contract text.
 * The link button replaces the text with a template file whose company and customer markers are
 * filled in. Saving writes all four fields back with one batch update, then calls Bind again so
 * the form shows what was stored.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web.Admin
{
    public class Admin_Contract : PageBaseClass
    {
        protected HtmlForm form1;
        protected HtmlTableRow idTr;
        protected Label lblUser;
        protected DropDownList ddlSign;
        protected TextBox tbxTime;
        protected LinkButton LinkButton1;
        protected TextBox tbxContent;
        protected DropDownList ddlCheck;
        protected Button btnSave;

        // 用户ID
        private int uid = qsRequest.GetInt("uid");
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }
            if(!IsPostBack)
            {
                Bind();
            }
        }

        /// <summary>
        /// 绑定用户数据
        /// </summary>
        private void Bind()
        {
            WeldeNex_UserEntity user = BusinessFacadeFrameWork.WeldeNex_UserDisp(uid);
            if (user == null)
            {
                OperaTips.ShowTips("抱歉，数据错误！", "Admin_User.Aspx", false, true, true);
                return;
            }
            lblUser.Text = user.U_UserName;
            // The boolean columns map onto list values "1" and "0", so both dropdowns must contain
            // items with exactly these values.
            ddlSign.SelectedValue = user.U_IsSign ? "1" : "0";
            ddlCheck.SelectedValue = user.U_IsCheck ? "1" : "0";
            tbxTime.Text = user.U_Remart;
            tbxContent.Text = user.U_Content;
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try 
            {
                // The template is read as GB2312 text, so the file must be saved in that encoding.
                // Only IOException is caught, which covers a missing file or folder.
                using (FileStream fs = new FileStream(Server.MapPath("/xml/合同.txt"), FileMode.Open, FileAccess.Read)) 
                {
                    using (StreamReader rdr = new StreamReader(fs, Encoding.GetEncoding("GB2312"))) 
                    {
                        WeldeNex_UserEntity user = BusinessFacadeFrameWork.WeldeNex_UserDisp(uid);
                        string str = rdr.ReadToEnd();
                        // Every occurrence of each marker is replaced, ignoring case. The customer
                        // marker takes the user's real name, not the login name.
                        Regex c = new Regex("{//公司名}", RegexOptions.IgnoreCase);
                        str = c.Replace(str, WebConfig.CompanyName);
                        c = new Regex("{//客户名}", RegexOptions.IgnoreCase);
                        str = c.Replace(str, user.U_TrueName);
                        this.tbxContent.Text = str;
                    }
                }
            }
            catch (IOException err) 
            {
                OperaTips.ShowTips("无法加载\"/xml/合同.txt\"文件，" + err.Message.ToString(), Request.RawUrl, false, true, false);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Values are read from the posted form by each control's UniqueID rather than from the
            // controls themselves.
            string content=qsRequest.GetString(tbxContent.UniqueID);
            string signck=ddlSign.SelectedValue=="1" ? "True":"False";
            string checkck=ddlCheck.SelectedValue=="1" ? "True":"False";
            string remark = qsRequest.GetString(tbxTime.UniqueID);
            // Single quotes are doubled because the values are placed inside quoted literals of
            // the formatted SET clause; for example O'Neil is written as O''Neil.
            content = (content ?? string.Empty).Replace("'", "''");
            remark = (remark ?? string.Empty).Replace("'", "''");
            DbBatchOperateQp q = new DbBatchOperateQp();
            q.TableName = "WeldeNex_User";
            q.DbOperateName = "Update";
            q.UpdateSQL = string.Format(" U_Content='{0}',U_IsSign={1},U_IsCheck={2},U_Remart='{3}'", content, signck, checkck, remark);
            q.Where = " UserID=" + uid;
            BusinessFacadeFrameWork.batchDbOperate(q);
            Bind();
            OperaTips.ShowTipsWithJs(this.Page, "保存成功!");
        }
    }
}
