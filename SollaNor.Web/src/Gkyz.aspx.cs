/*
 * On a first request, renders the Gkyz.htm template from the configured template folder. Include
 * blocks, Config tokens and repeat blocks are filled in, and the result is written as text/html.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.DALFactory;

namespace SollaNor.Web
{
    public class Gkyz : PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper th = new TempletsHelper(WebConfig.Templets, "Gkyz.htm");
                string htmlstr = th.GetHtml();
                // Includes are expanded first, so tokens inside the included text are also seen by
                // the later passes.
                htmlstr = th.ReplaceAllInclude(htmlstr, "include");
                htmlstr = th.ReplaceAllSingle(htmlstr, "Config");
                htmlstr = th.ReplaceRepeatTemp(htmlstr);
                Response.ContentType = "text/html";
                Response.Write(htmlstr);
            }
        }
    }
}
