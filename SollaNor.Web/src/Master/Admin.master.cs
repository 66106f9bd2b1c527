/*
 * Master page for the admin pages. Its exit link logs the admin out by clearing the Admin session
 * entry, then shows a tip leading to /Default.Aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;

namespace SollaNor.Web.Master
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void lbtnExit_Click(object sender, EventArgs e)
        {
            Session["Admin"] = null;
            OperaTips.ShowTips("登出后台成功，将跳转到网站首页！", "/Default.Aspx", true, true, true);
        }
    }
}
