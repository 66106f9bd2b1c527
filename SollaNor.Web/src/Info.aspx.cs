/*
 * Builds the menu content page from the info.htm template instead of page markup. It runs the
 * helper's include, Config and repeat passes in turn on the template HTML. It then puts the menu
 * name from the id query value into the title tag and writes the result as the response.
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
    public partial class Info : PageBaseClass
    {
        //************************************************
        //     FileName:  Info.cs
        //     Version :1.0 -
        //     Date:        2012年8月24日 16:32:28
        //     Description: 菜单内容页
        //************************************************

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper t = new TempletsHelper(WebConfig.Templets, "info.htm");
                string html = t.GetHtml();
                // The include pass runs before the single-value and repeat passes, so their tags
                // are also replaced inside included fragments.
                html = t.ReplaceAllInclude(html, "include");
                html = t.ReplaceAllSingle(html, "Config");
                int tid = qsRequest.GetInt("id", true);
                html = t.ReplaceRepeatTemp(html);
                // Looks up M_Name in WeldeNex_Menu for the row whose MenuID equals the id query
                // value.
                string title = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Menu", "M_Name", "MenuID", tid.ToString());
                // Every <title> tag, matched case-insensitively, gets the name placed right after
                // it, so <title> - Site with the name About becomes <title>About - Site.
                html = Regex.Replace(html, "<title>", "<title>" + title, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Response.ContentType = "text/html";
                Response.Write(html);
            }
        }
    }
}
