/*
 * Page that reports a page that does not exist: on first load it hands a not-found message to the
 * ShowTips method of the base class it derives from.
 */
using SollaNor.Common;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SollaNor.Web
{
    public partial class OperaTips : SollaNor.Common.OperaTips
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A null target is passed here, unlike the other pages, which all pass a page
                // address.
                SollaNor.Common.OperaTips.ShowTips("您访问的页面不存在！", null, false, false, true);
            }
        }
    }
}
