/*
 * Admin home page that sends non-admins to ShowTips with the login page as the target and sets the
 * browser title for admins.
 */
using SollaNor.Common;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SollaNor.Web.Admin
{
    public partial class Default : PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                SollaNor.Common.OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！","Admin_Login.Aspx",false,true,true);
            }
            // The title is set after the admin check, on every request.
            this.Title = "后台管理";
        }
    }
}
