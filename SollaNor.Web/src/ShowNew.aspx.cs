/*
 * Renders a news page from the ShowNew.htm template. TempletsHelper loads the template and expands
 * its include, config and repeat tags. The n_title of the weldenex_new row given by the id query
 * value is then put in front of the existing description and keywords meta content and the page
 * title. The finished HTML is written straight to the response, and only on non-postback requests.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SollaNor.DALFactory;
using SollaNor.Common;
using SollaNor.Model;
using System.Text.RegularExpressions;

namespace SollaNor.Web {
    public class ShowNew : PageBaseClass {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper tp = new TempletsHelper(WebConfig.Templets, "ShowNew.htm");
                string html = tp.GetHtml();
                html = tp.ReplaceAllInclude(html, "include");
                html = tp.ReplaceAllSingle(html, "Config");
                int id = qsRequest.GetInt("id",true);
                html=tp.ReplaceRepeatTemp(html);
                string title = BusinessFacadeFrameWork.get_table_fileds("weldenex_new", "n_title", "newid", id.ToString());
                // The title is inserted right after the opening quote of the content attribute, so
                // content abc with title T becomes Tabc.
                html = Regex.Replace(html, "<meta name=\"description\" content=\"", "<meta name=\"description\" content=\"" + title, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                html = Regex.Replace(html, "<meta name=\"keywords\" content=\"", "<meta name=\"keywords\" content=\"" + title, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                html = Regex.Replace(html, "<title>", "<title>" + title , RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Response.ContentType = "text/html";
                Response.Write(html);
            }
        }
    }
}
