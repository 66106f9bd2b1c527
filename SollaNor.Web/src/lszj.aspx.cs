/*
 * Renders this page from the template file Lszj.htm in the active template folder given by
 * WebConfig.Templets. It expands include blocks first, then Config placeholders, then repeat
 * blocks, and writes the resulting HTML straight to the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls; 
using SollaNor.DALFactory;
using SollaNor.Common;
using SollaNor.Model;

namespace SollaNor.Web
{
    public class Lszj : PageBaseClass
    {
        protected HtmlForm form1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper help = new TempletsHelper(WebConfig.Templets, "Lszj.htm");
                string str = help.GetHtml();
                // Includes are expanded first, so markup pulled in from them also goes through the
                // Config and repeat replacements that follow.
                str = help.ReplaceAllInclude(str, "include");
                str = help.ReplaceAllSingle(str, "Config");
                str = help.ReplaceRepeatTemp(str);
                Response.ContentType = "text/html";
                Response.Write(str);
            }
        }
    }
}
