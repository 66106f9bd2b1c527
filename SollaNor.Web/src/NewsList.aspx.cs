/*
 * Builds the article list page for one article type from the newslist.htm template. It runs the
 * helper's include, Config and repeat passes on the template HTML in turn. It then puts the type
 * title for the id query value into the title tag and writes the result as the response.
 */
using SollaNor.Common;
using SollaNor.DALFactory;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace SollaNor.Web
{
    public partial class NewsList : PageBaseClass
    {
        //************************************************
        //     FileName:  NewsList.cs
        //     Version :1.0 -
        //     Date:        2012年8月24日 16:31:00
        //     Description: 分类文章首页
        //************************************************
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper t = new TempletsHelper(WebConfig.Templets,"newslist.htm");
                string html = t.GetHtml();
                // Included fragments are merged first, so the single-value and repeat passes also
                // replace tags inside them.
                html = t.ReplaceAllInclude(html, "include");
                html = t.ReplaceAllSingle(html, "Config");
                int tid = qsRequest.GetInt("id", true);
                html = t.ReplaceRepeatTemp(html);
                // Reads t_title from WeldeNex_NewType for the row whose newtypeid equals the id
                // query value.
                string title = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_NewType", "t_title", "newtypeid", tid.ToString());
                // The type title is placed straight after each <title> tag in any letter case,
                // before any existing title text.
                html = Regex.Replace(html, "<title>", "<title>" + title, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Response.ContentType = "text/html";
                Response.Write(html);
            }
        }
    }
}
