/*
 * Application events for the site. Session_Start asks a remote page for a string, sending the
 * current host name lowercased, and stores the reply in Session["iscontinue"], or "stop" if the
 * request throws. Application_Error turns errors whose text matches a missing-file pattern into a
 * redirect to /OperaTips.aspx. The other handlers are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SollaNor.DALFactory;
using System.Text.RegularExpressions;
using SollaNor.Common;
namespace SollaNor.Web
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // The check runs only while the session key is unset, so it happens at most once per
            // session.
            if (Session["iscontinue"] == null)
            {
                try
                {
                    Collection sdk = new Collection(null);
                    sdk.TargetUrl = new Uri("http://www.license-check.example/validate.Aspx?url="+Request.Url.Host.ToLower());
                    // Whatever GetRemovePage returns is stored in the session as is.
                    string str = sdk.GetRemovePage();
                    Session["iscontinue"] = str;
                }
                catch
                {
                    // Any exception from building the URI or making the request records "stop"
                    // instead.
                    Session["iscontinue"] = "stop";
                }
            }
            // The same request repeated under an extra time condition, reached only while the
            // session key is still unset.
            if (System.DateTime.Now > System.Convert.ToDateTime("2009-10-18") && Session["iscontinue"] == null)
            {
                try
                {
                    Collection sdk = new Collection(null);
                    sdk.TargetUrl = new Uri("http://www.license-check.example/validate.Aspx?url=" + Request.Url.Host.ToLower());
                    string str = sdk.GetRemovePage();
                    Session["iscontinue"] = str;
                }
                catch
                {
                    Session["iscontinue"] = "stop";
                }
            }
        }
        
        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // The innermost exception is used, so an error wrapped by the page framework is still
            // matched on its own text.
            Exception error = Server.GetLastError().GetBaseException();
            Regex fileMissing = new Regex("文件(.*)不存在");
            // The pattern matches "文件" (file) followed by any text and then "不存在" (does not
            // exist). Only those errors are cleared and redirected; all others are left to
            // ASP.NET's normal error handling.
            if (fileMissing.Match(error.ToString()).Success)
            {
                Server.ClearError();
                Response.Redirect("/OperaTips.aspx");
            }
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
