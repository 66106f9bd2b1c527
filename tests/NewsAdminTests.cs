/*
 * Exercises the admin pages for articles and categories: listing, paging, adding and editing
 * through forms and in-row grid editing, moving and deleting, checking the returned HTML and the
 * database. Rows are seeded with site.Sql and found in the HTML by unique h5- texts; grid commands
 * are posted as GridView arguments such as Edit$n or through a row's control UniqueID from Row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class NewsAdminTests
    {
        private readonly SiteFixture site;

        public NewsAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        private static readonly Dictionary<string, string> None = new Dictionary<string, string>();

        private string NewType(string title, int sortId)
        {
            // PatternID 0 is no collect pattern, shown in the grid as an empty cell; the new id is
            // returned.
            return site.Sql("insert into WeldeNex_NewType (T_Title, IsShow, SortID, PatternID) values ('" + title + "', 1, " + sortId + ", 0); select last_insert_rowid();");
        }

        /// <summary>The grid row's UniqueID prefix (gv$ctlNN$) of the row showing the text.</summary>
        private static string Row(string html, string text)
        {
            string row = Regex.Split(html, "<tr").First(r => r.Contains(">" + text + "<"));
            return Regex.Match(row, @"gv\$ctl\d+\$").Value;
        }

        /// <summary>The grid's row index of the row showing the text.</summary>
        private static int Index(string html, string text)
        {
            // Characters 6 and 7 of gv$ctlNN$ are NN and data rows start at ctl02, so gv$ctl04$
            // gives 2.
            return int.Parse(Row(html, text).Substring(6, 2)) - 2;
        }

        private static void LastPage(WebClient c)
        {
            // Reads the total from the pager's 共N条 summary; at ten per page the last page is
            // (count - 1) / 10 + 1, so 23 rows give page 3, and up to 10 rows need no post.
            int count = int.Parse(Regex.Match(c.Html, @"共(\d+)条").Groups[1].Value);
            if (count > 10) c.Post(None, "Pager", ((count - 1) / 10 + 1).ToString());
        }

        [Fact]
        public void ArticleListShowsNewestFirstWithCategoryLinksPagerAndDelete()
        {
            string type = NewType("h5-list-type", 0);
            for (int i = 1; i <= 11; i++)
                site.Sql("insert into WeldeNex_New (N_Title, N_Content, N_Source, N_DateTime, N_Hits, N_NewTypeID) values ('h5-list-" + i + "', 'x', 's', '2020-01-01 00:00:00', 0, " + type + ")");
            // The highest NewID, expected in the list's first row.
            string newest = site.Sql("select max(NewID) from WeldeNex_New");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            string first = c.Get("/Admin/Admin_New.aspx");
            Assert.Contains("<td>" + newest + "</td><td>h5-list-11</td><td>h5-list-type</td>", first);
            Assert.Contains("Admin_NewManager.aspx?cmd=add", first);
            // The & of the query string appears as &amp; in the HTML.
            Assert.Contains("Admin_NewManager.aspx?cmd=edit&amp;id=" + newest, first);
            Assert.Contains("Admin_NewManager.aspx?cmd=look&amp;id=" + newest, first);
            Assert.DoesNotContain(">h5-list-1<", first);
            Assert.Contains(">h5-list-1<", c.Post(None, "Pager", "2"));
            c.Get("/Admin/Admin_New.aspx");
            // Delete$0 removes the first row, the newest article.
            Assert.DoesNotContain(">h5-list-11<", c.Post(None, "gv", "Delete$0"));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_New where NewID=" + newest));
        }

        [Fact]
        public void ArticleIsAddedWithTheEditorEditedAndLookedAtReadOnly()
        {
            string one = NewType("h5-art-one", 0), two = NewType("h5-art-two", 0);
            // The site name is read from the site's xml/web.config, which the add form offers as
            // the default source.
            string siteName = Regex.Match(File.ReadAllText(Path.Combine(site.SiteDir, "xml", "web.config")), "<SiteName>(.*?)</SiteName>").Groups[1].Value;
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_NewManager.aspx?cmd=add");
            Assert.Equal(siteName, c.Value("tbxSource"));
            Assert.Contains("<option value=\"" + two + "\">h5-art-two</option>", c.Html);
            // fckInfo is the field the editor posts its text under; the HTML is stored as posted.
            c.Post(new Dictionary<string, string> { { "tbxTitle", "h5-art" }, { "ddlType", one }, { "tbxSource", siteName }, { "tbxHits", "3" }, { "fckInfo", "<p>h5 <b>body</b></p>" }, { "btnOk", "提交" } });
            Assert.Contains("恭喜操作完成！", c.Html);
            Assert.Contains("Admin_New.Aspx", c.Html);
            string id = site.Sql("select NewID from WeldeNex_New where N_Title='h5-art'");
            Assert.Equal("<p>h5 <b>body</b></p>|3|" + one, site.Sql("select N_Content, N_Hits, N_NewTypeID from WeldeNex_New where NewID=" + id));
            Assert.Contains("<td>" + id + "</td><td>h5-art</td><td>h5-art-one</td>", c.Get("/Admin/Admin_New.aspx"));

            c.Get("/Admin/Admin_NewManager.aspx?cmd=edit&id=" + id);
            Assert.Equal("h5-art", c.Value("tbxTitle"));
            Assert.Equal(one, c.Value("ddlType"));
            // tbxSource is posted with the value the edit form shows.
            c.Post(new Dictionary<string, string> { { "tbxTitle", "h5-art-edited" }, { "ddlType", two }, { "tbxSource", c.Value("tbxSource") }, { "tbxHits", "7" }, { "fckInfo", "<p>new</p>" }, { "btnOk", "提交" } });
            Assert.Contains("<td>" + id + "</td><td>h5-art-edited</td><td>h5-art-two</td><td>" + siteName + "</td><td>7</td>", c.Get("/Admin/Admin_New.aspx"));

            string look = c.Get("/Admin/Admin_NewManager.aspx?cmd=look&id=" + id);
            // In look mode the title is text, not an input, and the submit button is disabled.
            Assert.DoesNotContain("name=\"tbxTitle\"", look);
            Assert.Contains("h5-art-edited", look);
            Assert.Contains("h5-art-two", look);
            Assert.Matches("name=\"btnOk\"[^>]*disabled=\"disabled\"", look);
        }

        [Fact]
        public void EmptyContentShowsItsTipAndSavesNothing()
        {
            string type = NewType("h5-empty-type", 0);
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_NewManager.aspx?cmd=add");
            // No tbxSource is posted; the empty editor text must stop the save.
            c.Post(new Dictionary<string, string> { { "tbxTitle", "h5-empty" }, { "ddlType", type }, { "tbxHits", "0" }, { "fckInfo", "" }, { "btnOk", "提交" } });
            Assert.Contains("抱歉，文章内容不能为空！", c.Html);
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_New where N_Title='h5-empty'"));
        }

        [Fact]
        public void CategoriesAreAddedLastWithTheirPatternAndEditedInTheRow()
        {
            string pattern = site.Sql("insert into WeldeNex_Pattern (P_Name) values ('h5-pattern'); select last_insert_rowid();");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_NewType.aspx");
            // a is shown with no pattern; b below is hidden and uses the pattern.
            c.Post(new Dictionary<string, string> { { "tbxName", "h5-type-a" }, { "rbtnIsShow", "1" }, { "ddlColl", "0" }, { "btnOk", "添加" } });
            c.Post(new Dictionary<string, string> { { "tbxName", "h5-type-b" }, { "rbtnIsShow", "0" }, { "ddlColl", pattern }, { "btnOk", "添加" } });
            Assert.Equal("1|0", site.Sql("select IsShow, PatternID from WeldeNex_NewType where T_Title='h5-type-a'"));
            // each new category gets max(SortID)+1: b lands right after a, and both after all others
            Assert.Equal("1|2", site.Sql("select b.SortID - a.SortID, (select count(*) from WeldeNex_NewType where SortID >= a.SortID) from WeldeNex_NewType a, WeldeNex_NewType b where a.T_Title='h5-type-a' and b.T_Title='h5-type-b'"));
            // New categories sort last, so b is on the grid's last page.
            LastPage(c);
            Assert.Contains("<td>h5-type-b</td><td>否</td><td>h5-pattern</td>", c.Html);

            c.Post(None, "gv", "Edit$" + Index(c.Html, "h5-type-b"));
            // In edit mode the row's controls are inputs; their prefix is taken from the tbxName
            // input.
            string row = Regex.Match(c.Html, @"name=""(gv\$ctl\d+\$)tbxName""").Groups[1].Value;
            Assert.Equal(pattern, c.Value(row + "ddlCollList"));
            // The update link is the first __doPostBack target in the edit row, its quotes written
            // as &#39;.
            string update = Regex.Match(c.Html, @"__doPostBack\(&#39;(gv\$ctl\d+\$ctl\d+)&#39;").Groups[1].Value;
            // The ticked checkbox posts "on" and pattern 0 clears the pattern, so the row shows 是
            // with an empty pattern cell.
            c.Post(new Dictionary<string, string> { { row + "tbxName", "h5-type-b2" }, { row + "cbxIsShow", "on" }, { row + "ddlCollList", "0" } }, update);
            Assert.Contains("<td>h5-type-b2</td><td>是</td><td></td>", c.Html);
        }

        [Fact]
        public void MovingSwapsSortIdsWithTheNeighbourAndTheFirstRowUpChangesNothing()
        {
            // The lowest SortID makes this the top row, where Up has no neighbour and must change
            // no SortID.
            NewType("h5-first", -1000000);
            string a = NewType("h5-move-a", -900000), b = NewType("h5-move-b", -899999), cc = NewType("h5-move-c", -899998);
            string sorts = "select group_concat(NewTypeID || ':' || SortID) from (select * from WeldeNex_NewType order by NewTypeID)";
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_NewType.aspx");
            string before = site.Sql(sorts);
            c.Post(None, Row(c.Html, "h5-first") + "lbtnUp");
            Assert.Equal(before, site.Sql(sorts));

            // Up on b swaps with a (b -900000, a -899999); Down on a then swaps with c (c -899999,
            // a -898998 becomes -899998), giving order b, c, a.
            c.Post(None, Row(c.Html, "h5-move-b") + "lbtnUp");
            Assert.True(c.Html.IndexOf(">h5-move-b<") < c.Html.IndexOf(">h5-move-a<"));
            // Row reads the page the previous post returned, which already shows the new order.
            c.Post(None, Row(c.Html, "h5-move-a") + "lbtnDown");
            Assert.Equal(b + ":-900000," + cc + ":-899999," + a + ":-899998",
                site.Sql("select group_concat(NewTypeID || ':' || SortID) from (select * from WeldeNex_NewType where NewTypeID in (" + a + "," + b + "," + cc + ") order by SortID)"));
            Assert.True(c.Html.IndexOf(">h5-move-c<") < c.Html.IndexOf(">h5-move-a<"));
        }

        [Fact]
        public void DeletingACategoryRemovesItAndItsArticlesOnly()
        {
            string gone = NewType("h5-del-type", -500000), kept = NewType("h5-del-kept", -499999);
            // Two articles in the category to delete and one in the kept one.
            foreach (string t in new[] { gone, gone, kept })
                site.Sql("insert into WeldeNex_New (N_Title, N_Content, N_NewTypeID) values ('h5-del-art', 'x', " + t + ")");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Admin_NewType.aspx");
            Assert.DoesNotContain(">h5-del-type<", c.Post(None, "gv", "Delete$" + Index(c.Html, "h5-del-type")));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_NewType where NewTypeID=" + gone));
            // Only the kept category's article remains, so deletion took that category's articles
            // and no others.
            Assert.Equal(kept, site.Sql("select group_concat(N_NewTypeID) from WeldeNex_New where N_Title='h5-del-art'"));
        }
    }
}
