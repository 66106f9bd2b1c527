/*
 * Signs an administrator in. The posted name is passed through Input.Filter, and the posted
 * password is hashed with Input.MD5 and compared with the A_PassWord stored for that name in
 * WeldeNex_Admin. On a match the name goes into Session["Admin"], and a log row with the admin's
 * ID, client IP and time is inserted. The browser is then sent to Default.Aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;

namespace SollaNor.Web.Admin
{
    public class Admin_Login : PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TextBox tbxUid;
        protected RequiredFieldValidator afv;
        protected TextBox tbxPwd;
        protected RequiredFieldValidator rfv;
        protected ImageButton ibtnLogin;

        protected void Page_Load(object sender, EventArgs e)
        {
            // An administrator who is already signed in skips the form.
            if (IsAdmin)
            {
                Response.Redirect("Default.Aspx");
            }
        }

        protected void ibtnLogin_Click(object sender, ImageClickEventArgs e)
        {
            string username = SollaNor.Common.Input.Filter(SollaNor.Common.qsRequest.GetString(tbxUid.UniqueID));
            string passwordHash = Input.MD5(qsRequest.GetString(tbxPwd.UniqueID));
            string storedHash = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Admin", "A_PassWord", "A_UserName", username);
            if (string.IsNullOrEmpty(storedHash))
            {
                OperaTips.ShowTips("抱歉，不存在此管理账号！", Request.RawUrl, false, true, true);
            }
            // The stored value must have the same string form that Input.MD5 produces, because the
            // comparison is an exact, case-sensitive string match.
            if (!passwordHash.Equals(storedHash))
            {
                OperaTips.ShowTips("抱歉，您输入的密码不正确！", Request.RawUrl, false, true, true);
                return;
            }
            Session["Admin"] = username;
            // 记录日志
            WeldeNex_LogEntity log = new WeldeNex_LogEntity();
            log.L_Aid = int.Parse(BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Admin", "AdminID", "A_UserName", username));
            log.L_IP = qsRequest.GetIP();
            log.L_Time = DateTime.Now.ToString();
            log.DataTable_Action_ = "Insert";
            BusinessFacadeFrameWork.WeldeNex_LogInsertUpdateDelete(log);

            OperaTips.ShowTips("恭喜，登录成功！", "Default.Aspx", true, true, true);
        }
    }
}
