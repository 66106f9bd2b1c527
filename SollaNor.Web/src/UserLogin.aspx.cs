/*
 * Front-end login that checks a user name and password against WeldeNex_User. btnLogin_Click
 * rejects empty input, looks up the stored password hash for the name and compares it with the MD5
 * of the typed password. On a match, it puts the name in session, records the login IP, time and
 * count, then redirects to UserManage.Aspx.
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
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web
{
    public partial class UserLogin : PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.Title = "用户登录";
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {

            // Apostrophes are removed because the name is later placed between single quotes in
            // the update's where clause.
            String userName = qsRequest.GetString(this.tbxUser.UniqueID).Replace("'", "");
            String pwd = qsRequest.GetString(this.tbxPwd.UniqueID);
            //非空效验
            if (userName.Length <= 0)
            {
                OperaTips.ShowTipsWithJs(this, "抱歉，用户名不能为空！");
                return;
            }
            if (pwd.Length <= 0)
            {
                OperaTips.ShowTipsWithJs(this, "抱歉，密码不能为空！");
                return;
            }
            // Reads the single stored U_Pwd value whose U_UserName equals the entered name.
            string dataPwd = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_User", "U_Pwd", "U_UserName", userName);
            // An empty result means the name is unknown. Otherwise Equals needs an exact,
            // case-sensitive match, so the stored hash must use the same format that Input.MD5
            // returns.
            if (string.IsNullOrEmpty(dataPwd))
            {
                OperaTips.ShowTipsWithJs(this, "抱歉，您输入的用户名不正确！");
                return;
            }
            else if (!Input.MD5(pwd).Equals(dataPwd))
            {
                OperaTips.ShowTipsWithJs(this, "抱歉，您输入的密码不正确！");
                return;
            }
            else//登录成功
            {
                // The session key User holds the signed-in name for later pages.
                Session["User"] = userName;
                DbBatchOperateQp dbBatch = new DbBatchOperateQp();
                dbBatch.TableName = "WeldeNex_User";
                dbBatch.DbOperateName = DbOperaType.Update.ToString();
                // The IP has apostrophes removed and a null IP becomes empty. U_LoginCount is
                // incremented inside SQL, not read and rewritten here.
                dbBatch.UpdateSQL = string.Format("U_LastLoginIp='{0}',U_LastLoginTime='{1}',U_LoginCount=U_LoginCount+1", (qsRequest.GetIP() ?? "").Replace("'", ""), DateTime.Now);
                dbBatch.Where = string.Format(" U_UserName='{0}'", userName);
                BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                OperaTips.ShowTipsWithJs(this, "恭喜，登录成功！", "UserManage.Aspx");
            }
        }
    }
}
