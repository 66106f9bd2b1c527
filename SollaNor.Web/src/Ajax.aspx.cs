/*
 * Answers a login request, taken from the user and pwd query values, with a small uncached XML
 * document. Page_Load rejects empty values, passes the user name through Input.Filter and hands
 * both to checkLogin. checkLogin fetches the stored hash for that user from WeldeNex_User and
 * compares it with the MD5 of the given password. On a match it stores the user in Session and
 * records the login IP, time and count. Every outcome is reported through BuildAjaxString with a
 * state, result, message and CDATA-wrapped HTML part.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;

namespace SollaNor.Web
{

    public class Ajax:PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // No-cache and no-store keep browsers and proxies from reusing an earlier login
            // answer.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetNoStore();
            Response.ContentType = "text/xml";
            string user = qsRequest.GetString("user");
            string pwd = qsRequest.GetString("pwd");
            if (string.IsNullOrEmpty(user))
            {
                BuildAjaxString("failure", "failure", "抱歉,用户名不能为空!", "failure", true); return;
            }
            user = Input.Filter(user);
            if (string.IsNullOrEmpty(pwd))
            {
                BuildAjaxString("failure", "failure", "抱歉,密码不能为空!", "failure", true); return;
            }
            checkLogin(user, pwd);

        }
        protected void checkLogin(string user, string pwd)
        {
            // An empty result is taken as no such user and is reported before any password check.
            string truepwd = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_User", "U_Pwd", "U_UserName", user);
            if (string.IsNullOrEmpty(truepwd))
            {
                BuildAjaxString("failure", "failure", "抱歉,您输入的用户名不正确!", "failure", true); return;
            }
            if (!Input.MD5(pwd).Equals(truepwd))
            {
                BuildAjaxString("failure", "failure", "抱歉,您输入的密码不正确!", "failure", true); return;
            }
            Session["User"] = user;
            DbBatchOperateQp qp=new DbBatchOperateQp();
            qp.TableName="WeldeNex_User";
            qp.DbOperateName="Update";
            // Single quotes in the IP and the user name are doubled so each stays inside its
            // quoted SQL literal. U_LoginCount is incremented in the database rather than read and
            // rewritten.
            qp.UpdateSQL = string.Format("U_LastLoginIp='{0}',U_LastLoginTime='{1}',U_LoginCount=U_LoginCount+1",(qsRequest.GetIP() ?? "").Replace("'", "''"),DateTime.Now);
            qp.Where=string.Format(" U_UserName='{0}'",user.Replace("'", "''"));
            BusinessFacadeFrameWork.batchDbOperate(qp);

            
            BuildAjaxString("success", "success", "恭喜,登录成功!", "恭喜,登录成功!", true);
        }

        protected string WrapInCData(string sTargetText)
        {
            return "<![CDATA[" + sTargetText + "]]>";
        }

        protected string BuildAjaxString(string jsstate, string result, string jsmsg, string resultHTML, bool isWrite)
        {
            string AjaxStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n";
            AjaxStr += "<AjaxReturn>\r\n";
            AjaxStr = AjaxStr + "<state>" + jsstate + "</state>\r\n";
            AjaxStr = AjaxStr + "<result>" + result + "</result>\r\n";
            AjaxStr = AjaxStr + "<message>" + jsmsg + "</message>\r\n";
            AjaxStr = AjaxStr + "<resulthtml>" + WrapInCData(resultHTML) + "</resulthtml>\r\n";
            AjaxStr += "</AjaxReturn>";
            if (isWrite == true)
            {
                Response.Write(AjaxStr);
            }
            return AjaxStr;
        }
    }
}
