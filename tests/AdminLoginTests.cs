/*
 * Drives the admin login, logout, login log and missing-page tip through the site fixture's
 * client, checking the returned HTML and, where the site writes rows, the database via site.Sql.
 * The "Site" collection makes xUnit share one fixture across these classes and run them one after
 * another, so rows left by other tests remain and checks use counts taken beforehand or unique
 * values.
 */
using System.Collections.Generic;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class AdminLoginTests
    {
        private readonly SiteFixture site;

        public AdminLoginTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// A browser posts the .x and .y click coordinates for an image input, and ASP.NET raises
        /// the ImageButton's click from them; without them the post would not log in.
        /// </summary>
        private static Dictionary<string, string> Login(string user, string pwd)
        {
            return new Dictionary<string, string> { { "tbxUid", user }, { "tbxPwd", pwd }, { "ibtnLogin.x", "1" }, { "ibtnLogin.y", "1" } };
        }

        [Fact]
        public void AdminLogsInWritesTheLogAndReachesTheHome()
        {
            // Counted first because the log already holds other tests' rows; only the increase of
            // one is checked.
            int before = int.Parse(site.Sql("select count(*) from WeldeNex_Log"));
            WebClient c = site.NewClient();
            c.Get("/Admin/Admin_Login.aspx");
            Assert.Contains("恭喜，登录成功！", c.Post(Login("admin", "admin")));
            Assert.Equal(before + 1, int.Parse(site.Sql("select count(*) from WeldeNex_Log")));
            Assert.Contains("Admin_Log.aspx", c.Get("/Admin/Default.aspx"));
            // an admin already logged in is sent on to the admin home
            c.Get("/Admin/Admin_Login.aspx");
            // The capital A matches the exact address the site redirects to.
            Assert.EndsWith("/Admin/Default.Aspx", c.Url);
        }

        [Fact]
        public void UnknownNameAndWrongPasswordShowTheirTipsAndDoNotLogIn()
        {
            WebClient c = site.NewClient();
            c.Get("/Admin/Admin_Login.aspx");
            Assert.Contains("抱歉，不存在此管理账号！", c.Post(Login("nobody", "admin")));
            c.Get("/Admin/Admin_Login.aspx");
            Assert.Contains("抱歉，您输入的密码不正确！", c.Post(Login("admin", "wrong")));
            Assert.Contains("抱歉，您还没有登录或者登录超时！", c.Get("/Admin/Default.aspx"));
        }

        [Fact]
        public void LogoutEndsTheAdminSession()
        {
            WebClient c = site.NewClient();
            c.LoginAdmin();
            c.Get("/Admin/Default.aspx");
            // ctl00$lbtnExit is the exit link's UniqueID inside the master page's naming
            // container, posted as the event target.
            Assert.Contains("登出后台成功", c.Post(new Dictionary<string, string>(), "ctl00$lbtnExit"));
            Assert.Contains("/Default.Aspx", c.Html);
            Assert.Contains("抱歉，您还没有登录或者登录超时！", c.Get("/Admin/Default.aspx"));
        }

        [Fact]
        public void LoginLogListsRowsWithTheAdminNameAndPages()
        {
            site.Sql("insert into WeldeNex_Log (L_IP, L_Time, L_Aid) select '10.9.9.' || n, '2020-01-01 00:00:00', 1 from (select 1 n union select 2 union select 3 union select 4 union select 5 union select 6 union select 7 union select 8 union select 9 union select 10 union select 11)");
            WebClient c = site.NewClient();
            c.LoginAdmin();
            string first = c.Get("/Admin/Admin_Log.aspx");
            Assert.Contains("<td>admin</td>", first);
            Assert.DoesNotContain("10.9.9.1<", first);
            // Posts the pager as event target with argument 2, which the pager takes as the page
            // number.
            string last = c.Post(new Dictionary<string, string>(), "Pager", "2");
            Assert.Contains("10.9.9.1<", last);
        }

        [Fact]
        public void MissingPagesShowThePageDoesNotExistTip()
        {
            WebClient c = site.NewClient();
            Assert.Contains("您访问的页面不存在！", c.Get("/OperaTips.aspx"));
            Assert.Contains("您访问的页面不存在！", c.Get("/NoSuchPage.aspx"));
        }
    }
}
