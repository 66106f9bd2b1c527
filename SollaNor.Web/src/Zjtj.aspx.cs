/*
 * Renders the zjtj.htm page from the configured template folder on a non-postback request. The
 * helper loads the file and resolves include tags, Config tags and repeat blocks, in that order,
 * and the result is written out as text/html.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web
{
    public partial class Zjtj : PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper tempHelper = new TempletsHelper(WebConfig.Templets, "zjtj.htm");

                string temp = tempHelper.GetHtml();
                temp = tempHelper.ReplaceAllInclude(temp, "include");
                temp = tempHelper.ReplaceAllSingle(temp, "Config");
                temp = tempHelper.ReplaceRepeatTemp(temp);

                Response.ContentType = "text/html";
                Response.Write(temp);
            }
            
        }
    }
}
