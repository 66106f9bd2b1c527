/*
 * Drives the stock admin pages, covering expert picks, validation stocks and their titles, history
 * records and member trades, through a logged-in client. Each test adds a row through a manager
 * page and finds its grid row on the list page with Row. Id then takes the edit and look id from
 * that row's link, and Index takes the grid index for Delete$n. Dates are stored in reduced forms,
 * MM月dd日 or yyMMdd, and picks and titles allow one row per date, so tests first delete rows on the
 * dates they post. Refused posts are checked by their tip and by the database holding no row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class StockAdminTests
    {
        private const string Done = "恭喜操作完成！";
        private readonly SiteFixture site;

        public StockAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>The grid row of a list page holding the text, or "" when none does.</summary>
        private static string Row(string html, string text)
        {
            foreach (Match m in Regex.Matches(html, "<tr>.*?</tr>", RegexOptions.Singleline))
                if (m.Value.Contains(text)) return m.Value;
            return "";
        }

        /// <summary>The row index a grid command of that row posts (Edit$n / Delete$n).</summary>
        private static string Index(string row)
        {
            return Regex.Match(row, @"(?:Edit|Delete)\$(\d+)").Groups[1].Value;
        }

        private static string Id(string row)
        {
            // Takes the first id=n in the row, from its edit or look link; the result is empty
            // when the row has none.
            return Regex.Match(row, @"id=(\d+)").Groups[1].Value;
        }

        private WebClient Admin()
        {
            WebClient c = site.NewClient();
            c.LoginAdmin();
            return c;
        }

        private static Dictionary<string, string> Pick(string date, string first)
        {
            // Builds three picks with their terms and a count of 3; only the date and the first
            // name vary.
            return new Dictionary<string, string> { { "tbxTime", date }, { "tbxCommO", first }, { "ddlTypeO", "中线" }, { "tbxCommT", "h7荐乙" },
                { "ddlTypeT", "短线" }, { "tbxCommS", "h7荐丙" }, { "ddlTypeS", "长线" }, { "tbxCount", "3" }, { "btnOk", "确定" } };
        }

        [Fact]
        public void ExpertPicksAreAddedListedEditedLookedAtAndDeleted()
        {
            // Any pick already on 12月31日 would trigger the one-pick-per-date rule and fail the
            // add.
            site.Sql("delete from WeldeNex_CommendGp where C_Time='12月31日'");
            WebClient c = Admin();
            c.Get("/Admin/Admin_CommGpManager.aspx?cmd=add");
            // The add form starts with today's date, which is read here in the zh-CN culture.
            Assert.Equal(DateTime.Today, DateTime.Parse(c.Value("tbxTime"), new CultureInfo("zh-CN")).Date);
            Assert.Contains(Done, c.Post(Pick("2001-12-31", "h7荐甲")));
            // 2001-12-31 is stored as 12月31日, without the year.
            Assert.Equal("12月31日|中线|短线|长线|3", site.Sql("select C_Time, C_TypeO, C_TypeT, C_TypeS, C_Count from WeldeNex_CommendGp where C_GpNameO='h7荐甲'"));
            string id = Id(Row(c.Get("/Admin/Admin_CommGp.aspx"), "h7荐甲"));
            c.Get("/Admin/Admin_CommGpManager.aspx?cmd=edit&id=" + id);
            Assert.Equal("中线", c.Value("ddlTypeO"));
            // The date is posted back in the form the edit page shows it.
            Assert.Contains(Done, c.Post(Pick(c.Value("tbxTime"), "h7荐丁")));
            Assert.Contains("<span id=\"lblCommO\">h7荐丁</span>", c.Get("/Admin/Admin_CommGpManager.aspx?cmd=look&id=" + id));
            Assert.DoesNotContain("name=\"tbxCommO\"", c.Html);
            string row = Row(c.Get("/Admin/Admin_CommGp.aspx"), "h7荐丁");
            // The page returned by the delete post no longer holds the row, so Row gives the empty
            // string.
            Assert.Equal("", Row(c.Post(new Dictionary<string, string>(), "gv", "Delete$" + Index(row)), "h7荐丁"));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_CommendGp where CommendGpID=" + id));
        }

        [Fact]
        public void ASecondPickForADateShowsItsTipAndStoresNothing()
        {
            site.Sql("delete from WeldeNex_CommendGp where C_Time='12月30日'");
            WebClient c = Admin();
            c.Get("/Admin/Admin_CommGpManager.aspx?cmd=add");
            Assert.Contains(Done, c.Post(Pick("2001-12-30", "h7荐一")));
            c.Get("/Admin/Admin_CommGpManager.aspx?cmd=add");
            // 2002-12-30 and 2001-12-30 are both stored as 12月30日, so the second add counts as the
            // same date even though the year differs.
            Assert.Contains("已经存在此日期的推荐股票，每天都只能推荐一次！", c.Post(Pick("2002-12-30", "h7荐二")));
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_CommendGp where C_GpNameO='h7荐二'"));
        }

        [Fact]
        public void EmptyDatesShowTheirTipsAndStoreNothing()
        {
            WebClient c = Admin();
            c.Get("/Admin/Admin_CommGpManager.aspx?cmd=add");
            Assert.Contains("抱歉，推荐股票日期不能为空！", c.Post(Pick("", "h7空日")));
            c.Get("/Admin/Admin_DataArchive.aspx?cmd=add");
            Assert.Contains("抱歉，日期不能为空！", c.Post(History("", "h7空日")));
            c.Get("/Admin/Admin_ActualManager.aspx?cmd=add");
            Assert.Contains("抱歉，介入日期不能为空！", c.Post(Actual("", "h7空日")));
            // The three subqueries form one row, which Sql joins with "|".
            Assert.Equal("0|0|0", site.Sql("select (select count(*) from WeldeNex_CommendGp where C_GpNameO='h7空日'), "
                + "(select count(*) from WeldeNex_History where H_GpName='h7空日'), (select count(*) from WeldeNex_Actual where A_GpName='h7空日')"));
        }

        private static Dictionary<string, string> Validate(string title, string name, string gain)
        {
            // A buy price of 10 and a sell price of 12 give the gain of 20.00 that the grid shows
            // when tbxGetUp is empty.
            return new Dictionary<string, string> { { "ddlTitle", title }, { "tbxBuyTime", "2099-12-31" }, { "tbxName", name }, { "tbxCode", "600700" },
                { "ddlType", "中线" }, { "tbxBuyMoney", "10" }, { "tbxSellTime", "2100-1-5" }, { "tbxSellMoney", "12" }, { "tbxGetUp", gain }, { "btnOk", "确定" } };
        }

        [Fact]
        public void ValidationStocksTakeATitleAndComputeTheGainOnlyWhenItIsLeftEmpty()
        {
            site.Sql("insert into WeldeNex_Title (T_DateTime, T_Content) values ('01月02日', 'h7验证标题')");
            string titleId = site.Sql("select TitleID from WeldeNex_Title where T_Content='h7验证标题'");
            WebClient c = Admin();
            // The title list uses TitleID as each option's value and T_DateTime as its text.
            Assert.Contains("<option value=\"" + titleId + "\">01月02日</option>", c.Get("/Admin/Admin_ValidateGpManager.aspx?cmd=add"));
            Assert.Contains(Done, c.Post(Validate(titleId, "h7验甲", "")));
            string row = Row(c.Get("/Admin/Admin_ValidateGp.aspx"), "h7验甲");
            Assert.Contains("<td>20.00</td>", row);
            string id = Id(row);
            c.Get("/Admin/Admin_ValidateGpManager.aspx?cmd=edit&id=" + id);
            Assert.Equal(titleId, c.Value("ddlTitle"));
            // A typed gain of 35% is stored as typed instead of being computed.
            Assert.Contains(Done, c.Post(Validate(titleId, "h7验乙", "35%")));
            Assert.Contains("<td>35%</td>", Row(c.Get("/Admin/Admin_ValidateGp.aspx"), "h7验乙"));
            // The look view shows the title's content, not its date.
            Assert.Contains("<span id=\"lblTitle\">h7验证标题</span>", c.Get("/Admin/Admin_ValidateGpManager.aspx?cmd=look&id=" + id));
        }

        private string TitleUpdate(WebClient c, string text, string date, string content)
        {
            c.Get("/Admin/Admin_Title.aspx");
            // The same grid index is used for Edit and Update, so the row must keep its place
            // between the two posts.
            string index = Index(Row(c.Html, text));
            c.Post(new Dictionary<string, string>(), "gv", "Edit$" + index);
            // The prefix of the edit row's controls is read from its tbxDate input, whatever name
            // ASP.NET gives the row.
            string prefix = Regex.Match(c.Html, "name=\"([^\"]*)tbxDate\"").Groups[1].Value;
            return c.Post(new Dictionary<string, string> { { prefix + "tbxDate", date }, { prefix + "tbxContent", content } }, "gv", "Update$" + index);
        }

        [Fact]
        public void TitlesAreAddedEditedInTheRowAndDeleted()
        {
            // Title dates must be unique, so any titles already on these dates are removed first.
            site.Sql("delete from WeldeNex_Title where T_DateTime in ('12月29日', '12月28日')");
            WebClient c = Admin();
            c.Get("/Admin/Admin_Title.aspx");
            Assert.Contains("12月29日", Row(c.Post(new Dictionary<string, string> { { "tbxDate", "2001-12-29" }, { "tbxTitle", "h7标题甲" }, { "btnOk", "添加" } }), "h7标题甲"));
            // The update posts 2001-12-28, and the row shows and stores it as 12月28日.
            Assert.Contains("12月28日", Row(TitleUpdate(c, "h7标题甲", "2001-12-28", "h7标题乙"), "h7标题乙"));
            Assert.Equal("12月28日", site.Sql("select T_DateTime from WeldeNex_Title where T_Content='h7标题乙'"));
            string row = Row(c.Get("/Admin/Admin_Title.aspx"), "h7标题乙");
            Assert.Equal("", Row(c.Post(new Dictionary<string, string>(), "gv", "Delete$" + Index(row)), "h7标题乙"));
        }

        [Fact]
        public void TitleDatesThatAreNoDateOrAlreadyTakenShowTheirTips()
        {
            site.Sql("delete from WeldeNex_Title where T_DateTime in ('12月27日', '12月26日')");
            site.Sql("insert into WeldeNex_Title (T_DateTime, T_Content) values ('12月27日', 'h7题一'), ('12月26日', 'h7题二')");
            WebClient c = Admin();
            c.Get("/Admin/Admin_Title.aspx");
            // h7 is not a date, so the add is refused with the format tip.
            Assert.Contains("抱歉,输入的日期格式不正确", c.Post(new Dictionary<string, string> { { "tbxDate", "h7" }, { "tbxTitle", "h7题三" }, { "btnOk", "添加" } }));
            c.Get("/Admin/Admin_Title.aspx");
            // 2001-12-27 is stored as 12月27日, a date that h7题一 already holds.
            Assert.Contains("抱歉,已经存在此日期的公开验证标题!", c.Post(new Dictionary<string, string> { { "tbxDate", "2001-12-27" }, { "tbxTitle", "h7题三" }, { "btnOk", "添加" } }));
            Assert.Contains("抱歉,输入的日期格式不正确", TitleUpdate(c, "h7题二", "h7", "h7题二"));
            // A date already in the stored form, 12月27日, passes the format check and is refused as
            // taken.
            Assert.Contains("抱歉,已经存在此日期的公开验证标题!", TitleUpdate(c, "h7题二", "12月27日", "h7题二"));
            // Sql puts each select's result on its own line. Replacing the line break gives
            // count|date, which shows there is no h7题三 row and h7题二 is still on 12月26日.
            Assert.Equal("0|12月26日", site.Sql("select count(*) from WeldeNex_Title where T_Content='h7题三'; select T_DateTime from WeldeNex_Title where T_Content='h7题二'").Replace("\n", "|"));
        }

        private static Dictionary<string, string> History(string date, string name)
        {
            return new Dictionary<string, string> { { "tbxBuyTime", date }, { "tbxName", name }, { "tbxCode", "600701" }, { "ddlType", "长线" }, { "tbxProfit", "15%" }, { "btnOk", "确定" } };
        }

        [Fact]
        public void HistoryRecordsStoreTheDateAsYyMMddAndShowItBack()
        {
            WebClient c = Admin();
            c.Get("/Admin/Admin_DataArchive.aspx?cmd=add");
            Assert.Contains(Done, c.Post(History("1999-12-31", "h7史甲")));
            string row = Row(c.Get("/Admin/Admin_History.aspx"), "h7史甲");
            // 1999-12-31 is stored and listed as 991231, in yyMMdd form.
            Assert.Contains("<td>991231</td>", row);
            c.Get("/Admin/Admin_DataArchive.aspx?cmd=edit&id=" + Id(row));
            // The edit form turns 991231 back into a value that parses as 1999-12-31 in zh-CN.
            Assert.Equal(new DateTime(1999, 12, 31), DateTime.Parse(c.Value("tbxBuyTime"), new CultureInfo("zh-CN")));
            Assert.Equal("长线", c.Value("ddlType"));
            Assert.Contains(Done, c.Post(History(c.Value("tbxBuyTime"), "h7史乙")));
            Assert.Contains("<span id=\"lblName\">h7史乙</span>", c.Get("/Admin/Admin_DataArchive.aspx?cmd=look&id=" + Id(row)));
            row = Row(c.Get("/Admin/Admin_History.aspx"), "h7史乙");
            Assert.Equal("", Row(c.Post(new Dictionary<string, string>(), "gv", "Delete$" + Index(row)), "h7史乙"));
        }

        private static Dictionary<string, string> Actual(string date, string name)
        {
            return new Dictionary<string, string> { { "tbxBuyTime", date }, { "tbxName", name }, { "tbxCode", "600702" }, { "tbxCount", "5" }, { "tbxProfit", "8%" }, { "btnOk", "确定" } };
        }

        [Fact]
        public void MemberTradesAreAddedEditedLookedAtAndDeleted()
        {
            WebClient c = Admin();
            c.Get("/Admin/Admin_ActualManager.aspx?cmd=add");
            Assert.Contains(Done, c.Post(Actual("2001-12-31", "h7实甲")));
            string row = Row(c.Get("/Admin/Admin_Actual.aspx"), "h7实甲");
            // The buy date 2001-12-31 is listed as 12月31日.
            Assert.Contains("<td>12月31日</td>", row);
            c.Get("/Admin/Admin_ActualManager.aspx?cmd=edit&id=" + Id(row));
            Assert.Contains(Done, c.Post(Actual(c.Value("tbxBuyTime"), "h7实乙")));
            Assert.Contains("<span id=\"lblName\">h7实乙</span>", c.Get("/Admin/Admin_ActualManager.aspx?cmd=look&id=" + Id(row)));
            row = Row(c.Get("/Admin/Admin_Actual.aspx"), "h7实乙");
            Assert.Equal("", Row(c.Post(new Dictionary<string, string>(), "gv", "Delete$" + Index(row)), "h7实乙"));
        }
    }
}
