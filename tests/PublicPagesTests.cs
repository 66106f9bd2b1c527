/*
 * Checks what an anonymous visitor sees on the public pages. Each test seeds rows through
 * SiteFixture.Sql, fetches a page with a fresh client and looks for those rows, links and settings
 * in the HTML. Values that other tests can change, such as the site name in xml/web.config, are
 * read when asserted instead of being written as literals. Order on a page is checked with Before,
 * which compares where two strings first occur. The last test writes its own template file into
 * the open template folder to reach the include error.
 */
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class PublicPagesTests
    {
        private readonly SiteFixture site;

        public PublicPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>Inserts a row and returns its id.</summary>
        private string Insert(string sql)
        {
            // Sql returns the output of the trailing select, so the SQLite rowid of the new row
            // comes back as text.
            return site.Sql(sql + "; select last_insert_rowid();");
        }

        private string Setting(string name)
        {
            // The file is loaded on every call, so the value reflects saves made by the admin
            // tests that share this site.
            return XDocument.Load(Path.Combine(site.SiteDir, "xml", "web.config")).Root.Element(name).Value;
        }

        private static void Before(string html, string first, string second)
        {
            Assert.Contains(first, html);
            Assert.Contains(second, html);
            Assert.True(html.IndexOf(first) < html.IndexOf(second), first + " should come before " + second);
        }

        [Fact]
        public void HomeShowsSettingsLatestNewsShownCategoriesMenusAndLatestCommend()
        {
            string type = Insert("insert into WeldeNex_NewType (T_Title, IsShow, SortID) values ('h4首页分类', 1, 0)");
            // IsShow 0 marks this category as hidden, and the home page must not name it.
            site.Sql("insert into WeldeNex_NewType (T_Title, IsShow) values ('h4隐藏分类', 0)");
            site.Sql("insert into WeldeNex_New (N_Title, N_DateTime, N_NewTypeID) values ('h4旧新闻', '2024-01-01 09:00:00', " + type + ")");
            string news = Insert("insert into WeldeNex_New (N_Title, N_DateTime, N_NewTypeID) values ('h4新新闻', '2024-01-02 09:00:00', " + type + ")");
            string menu = Insert("insert into WeldeNex_Menu (M_Name, M_Html) values ('h4关于', '<p>x</p>')");
            // Of the two recommend rows, only the one inserted second, which has the later C_Time,
            // may appear on the home page.
            site.Sql("insert into WeldeNex_CommendGp (C_GpNameO, C_Time) values ('h4旧推荐', '01月01日')");
            site.Sql("insert into WeldeNex_CommendGp (C_GpNameO, C_Time) values ('h4新推荐', '01月02日')");

            string html = site.NewClient().Get("/Default.aspx");
            Assert.Contains("<title>" + Setting("SiteName") + "</title>", html);
            Assert.Contains(Setting("Notice"), html);
            Before(html, "<a href=\"/ShowNew.aspx?id=" + news + "\">h4新新闻</a>", "h4旧新闻");
            Assert.Contains("<a href=\"/NewsList.aspx?id=" + type + "\">h4首页分类</a>", html);
            Assert.DoesNotContain("h4隐藏分类", html);
            Assert.Contains("<a href=\"/Info.aspx?id=" + menu + "\">h4关于</a>", html);
            Assert.Contains("h4新推荐", html);
            Assert.DoesNotContain("h4旧推荐", html);
            Assert.Contains("/UserLogin.aspx", html);
            Assert.Contains("/UserReg.aspx", html);
            Assert.Contains(site.Sql("select T_Value from WeldeNex_Temp where T_FieldName='copyright'"), html);
        }

        [Fact]
        public void NewsListShowsTheCategorysNewsNewestFirstAndPages()
        {
            string type = Insert("insert into WeldeNex_NewType (T_Title, IsShow) values ('h4列表分类', 1)");
            site.Sql("insert into WeldeNex_New (N_Title, N_NewTypeID) values ('h4别类新闻', 0)");
            // The recursive CTE yields i from 1 to 21, so 21 titles for this category are inserted
            // in number order. The trailing 号 keeps the title of number 1 from matching as a
            // prefix of numbers 10 to 19.
            site.Sql("with recursive n(i) as (select 1 union all select i + 1 from n where i < 21) insert into WeldeNex_New (N_Title, N_NewTypeID) select 'h4列表新闻' || i || '号', " + type + " from n");
            WebClient c = site.NewClient();

            string first = c.Get("/NewsList.aspx?id=" + type);
            Assert.Contains("<title>h4列表分类", first);
            // With 21 rows, page one holds numbers 21 down to 2, which is twenty rows, and page
            // two holds only number 1. The counter therefore reads 1/2 and then 2/2.
            Before(first, "h4列表新闻21号", "h4列表新闻2号");
            Assert.DoesNotContain("h4列表新闻1号", first);
            Assert.DoesNotContain("h4别类新闻", first);
            Assert.Contains("共 1/2 页", first);
            Assert.Contains("<a href=\"/NewsList.aspx?id=" + type + "&page=2\">2</a>", first);

            string second = c.Get("/NewsList.aspx?id=" + type + "&page=2");
            Assert.Contains("h4列表新闻1号", second);
            Assert.DoesNotContain("h4列表新闻2号", second);
            Assert.Contains("共 2/2 页", second);
        }

        [Fact]
        public void ShowNewShowsTheItemWithItsTitleInTheHead()
        {
            // $0 and $& are .NET regex substitution tokens, and &amp; is an encoded ampersand. The
            // assertion below needs the content back exactly as stored, neither expanded nor
            // decoded.
            string id = Insert("insert into WeldeNex_New (N_Title, N_Content, N_Source, N_DateTime) values ('h4正文标题', '<p>h4正文内容 US$0.52，盘后$&amp;</p>', 'h4来源', '2024-03-04 05:06:07')");

            string html = site.NewClient().Get("/ShowNew.aspx?id=" + id);
            Assert.Contains("<title>h4正文标题", html);
            Assert.Contains("<meta name=\"keywords\" content=\"h4正文标题", html);
            Assert.Contains("<meta name=\"description\" content=\"h4正文标题", html);
            Assert.Contains("<h2>h4正文标题</h2>", html);
            Assert.Contains("<p>h4正文内容 US$0.52，盘后$&amp;</p>", html);
            Assert.Contains("h4来源", html);
            // Only the year is checked, so the test does not depend on the format the page gives
            // the date.
            Assert.Contains("2024", html);
        }

        [Fact]
        public void InfoShowsTheMenusNameAndHtml()
        {
            string id = Insert("insert into WeldeNex_Menu (M_Name, M_Html) values ('h4联系我们', '<b>h4电话</b>')");

            string html = site.NewClient().Get("/Info.aspx?id=" + id);
            Assert.Contains("<title>h4联系我们", html);
            Assert.Contains("<h2>h4联系我们</h2>", html);
            Assert.Contains("<b>h4电话</b>", html);
        }

        [Fact]
        public void ListPagesShowTheirTablesRowsNewestFirst()
        {
            site.Sql("insert into WeldeNex_CommendGp (C_GpNameO, C_Time) values ('h4荐股甲', '02月01日'), ('h4荐股乙', '02月02日')");
            string title = Insert("insert into WeldeNex_Title (T_DateTime, T_Content) values ('2024-02', 'h4验证标题')");
            // h4验证甲 points to the new title and h4验证乙 points to id 0. The Gkyz check below expects
            // the title cell directly before the first row's name.
            site.Sql("insert into WeldeNex_ValidateGp (V_GpName, V_TitleID) values ('h4验证甲', " + title + "), ('h4验证乙', 0)");
            site.Sql("insert into WeldeNex_History (H_GpName, H_Time) values ('h4历史甲', '240201'), ('h4历史乙', '240202')");
            site.Sql("insert into WeldeNex_Actual (A_GpName, A_BuyTime) values ('h4实战甲', '02月01日'), ('h4实战乙', '02月02日')");
            WebClient c = site.NewClient();

            // In each pair, the row inserted second must come first.
            Before(c.Get("/Zjtj.aspx"), "h4荐股乙", "h4荐股甲");
            Before(c.Get("/Gkyz.aspx"), "h4验证乙", "<td>h4验证标题</td><td>h4验证甲</td>");
            Before(c.Get("/lszj.aspx"), "h4历史乙", "h4历史甲");
            Before(c.Get("/Hysz.aspx"), "h4实战乙", "h4实战甲");
        }

        [Fact]
        public void HtmlAddressRendersTheTemplateOfThatName()
        {
            site.Sql("insert into WeldeNex_CommendGp (C_GpNameO, C_Time) values ('h4模板荐股', '03月01日')");

            // The .html address is rendered from zjtj.htm of the open template. That page shows
            // the recommend rows and a title that ends in the site name.
            string html = site.NewClient().Get("/zjtj.html");
            Assert.Contains("h4模板荐股", html);
            Assert.Contains("<title>专家推荐 - " + Setting("SiteName") + "</title>", html);
        }

        [Fact]
        public void MissingTemplateFilesShowTheTemplateTip()
        {
            WebClient c = site.NewClient();
            Assert.Contains("/h4none.htm模板页面不存在", c.Get("/h4none.html"));
            // A dotted name keeps every part before .html, so the tip names h4.none.htm.
            Assert.Contains("/h4.none.htm模板页面不存在", c.Get("/h4.none.html"));

            File.WriteAllText(Path.Combine(site.SiteDir, "templets", Setting("Templets"), "h4badinclude.htm"), "{GP:include,filename=\"h4none.htm\"/}");
            string html = c.Get("/h4badinclude.html");
            Assert.Contains("include标签指定的文件", html);
            Assert.Contains("h4none.htm不存在！", html);
        }
    }
}
