/*
 * Drives the pattern admin pages through a logged-in client and checks each step against the
 * database that SiteFixture shares with the other classes of the "Site" collection. The main test
 * adds a row and edits it, then opens its read-only view and deletes it from the list grid; every
 * step after the add uses the id looked up by the row's name. The second test checks that a client
 * that has not logged in gets the login tip on both pages.
 */
using System.Collections.Generic;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class PatternTests
    {
        private readonly SiteFixture site;

        public PatternTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Only the name, count, request type, encoding, delete flag and title pattern differ
        /// between the add and edit posts. The URL, date format, link pattern and content pattern
        /// stay fixed, and the {0} in the link pattern is posted as written.
        /// </summary>
        private static Dictionary<string, string> Fields(string name, string count, string reqType, string encode, string isDel, string title)
        {
            return new Dictionary<string, string> {
                { "tbxName", name }, { "tbxUrl", "http://news.example/list/" }, { "tbxCount", count }, { "ddlType", reqType },
                { "tbxCode", encode }, { "ddlIsDel", isDel }, { "tbxdateFormat", "yyyy-MM" },
                { "tbxNewLink", "<a href=\"(/n/{0}/\\d+\\.html)\">" }, { "tbxNewTitle", title },
                { "tbxNewContent", "<div id=\"c\">(.*?)</div>" }, { "btnOk", "提交" } };
        }

        [Fact]
        public void AdminAddsEditsLooksAtAndDeletesAPattern()
        {
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_PtManager.aspx?cmd=add");
            Assert.Contains("恭喜操作完成！", c.Post(Fields("h9规则甲", "5", "POST", "UTF-8", "0", "<h1>(.*?)</h1>")));
            string id = site.Sql("select patternID from WeldeNex_Pattern where P_Name='h9规则甲'");
            // Sql joins the selected columns with "|", so the six columns of the new row are
            // compared as one string.
            Assert.Equal("http://news.example/list/|5|POST|UTF-8|0|<h1>(.*?)</h1>",
                site.Sql("select P_Url, P_Count, P_ReqType, P_Encode, P_IsDelLink, P_Titlept from WeldeNex_Pattern where patternID=" + id));
            // The trailing quote ends the id inside the href, so id 1 cannot match a link to id
            // 12; the & shows as &amp; in the page.
            Assert.Contains("cmd=edit&amp;id=" + id + "\"", c.Get("/Admin/Admin_Pattern.aspx"));

            c.Get("/Admin/Admin_PtManager.aspx?cmd=edit&id=" + id);
            Assert.Equal("h9规则甲", c.Value("tbxName"));
            Assert.Equal("POST", c.Value("ddlType"));
            Assert.Equal("0", c.Value("ddlIsDel"));
            Assert.Contains("恭喜操作完成！", c.Post(Fields("h9规则乙", "8", "GET", "GB2312", "1", "<h2>(.*?)</h2>")));
            Assert.Equal("h9规则乙|8|GET|GB2312|1|<h2>(.*?)</h2>",
                site.Sql("select P_Name, P_Count, P_ReqType, P_Encode, P_IsDelLink, P_Titlept from WeldeNex_Pattern where patternID=" + id));

            string look = c.Get("/Admin/Admin_PtManager.aspx?cmd=look&id=" + id);
            Assert.Contains("<span id=\"lblName\">h9规则乙</span>", look);
            // The delete flag was saved as "1" in the edit, and the look view must show it as 是.
            Assert.Contains("<span id=\"lblIsDel\">是</span>", look);
            Assert.DoesNotContain("name=\"tbxName\"", look);

            // Delete$n takes the zero-based grid row. That row equals the number of rows with a
            // smaller id when the grid lists rows by ascending id on one page: with ids 2, 5 and
            // 9, id 9 is row 2.
            string row = site.Sql("select count(*) from WeldeNex_Pattern where patternID<" + id);
            c.Get("/Admin/Admin_Pattern.aspx");
            Assert.DoesNotContain("cmd=edit&amp;id=" + id + "\"", c.Post(new Dictionary<string, string>(), "gv", "Delete$" + row));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_Pattern where patternID=" + id));
        }

        [Fact]
        public void ListAndManagerSendAVisitorWhoIsNotLoggedInToTheLogin()
        {
            WebClient c = site.NewClient();
            Assert.Contains("抱歉，您还没有登录或者登录超时！", c.Get("/Admin/Admin_Pattern.aspx"));
            Assert.Contains("抱歉，您还没有登录或者登录超时！", c.Get("/Admin/Admin_PtManager.aspx?cmd=add"));
        }
    }
}
