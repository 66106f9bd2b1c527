/*
 * Checks the category collect command end to end: a local HTTP server serves a list page and
 * article pages, a pattern row points a new category at them, and the collect link in the admin
 * category grid is posted. Collect does all the setup and returns the category id with the tip
 * HTML; the two tests differ only in the pages served.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace SollaNor.Tests
{
    [Collection("Site")]
    public class CollectionTests
    {
        private readonly SiteFixture site;

        public CollectionTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Serves the pages (GB2312) on 127.0.0.1, adds a category with a pattern pointed at them,
        /// runs the category's collect command as admin and returns the category's id and the tip.
        /// </summary>
        private string[] Collect(string name, Dictionary<string, string> pages)
        {
            // Binding port 0 lets the system pick a free port; its number is read and the socket
            // released so HttpListener can take that port.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Serves until the listener is closed: GetContext then throws and the catch ends the
            // loop. As a background thread it never holds the process open. Unknown paths get an
            // empty body.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        string page;
                        byte[] body = Encoding.GetEncoding("GB2312").GetBytes(pages.TryGetValue(ctx.Request.Url.AbsolutePath, out page) ? page : "");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                // The pattern finds relative links art<digit>.html, the title in h1 and the
                // content in div id c, reads pages as GB2312 as the server writes them, and sets
                // P_IsDelLink, which the first test expects to strip links.
                string pid = site.Sql("insert into WeldeNex_Pattern (P_Name, P_Url, P_Count, P_ReqType, P_Encode, P_Linkspt, P_Titlept, P_Contentpt, P_DateFormat, P_IsDelLink) values ('"
                    + name + "', '" + prefix + "list.html', 5, 'GET', 'GB2312', '<a href=\"(?<link>art\\d\\.html)\">', '<h1>(?<title>[^<]+)</h1>', '<div id=\"c\">(?<content>.*?)</div>', 'yyyy', 1); select last_insert_rowid();");
                // The row is looked for only on the grid's first page, which the low SortID of
                // -1000 relies on.
                string tid = site.Sql("insert into WeldeNex_NewType (T_Title, IsShow, SortID, PatternID) values ('" + name + "', 1, -1000, " + pid + "); select last_insert_rowid();");
                WebClient c = site.NewClient();
                c.LoginAdmin();
                string grid = c.Get("/Admin/Admin_NewType.aspx");
                // Takes the row whose cell text is the category name and pulls that row's collect
                // link UniqueID, posted as the event target.
                string row = Regex.Split(grid, "<tr").First(r => r.Contains(">" + name + "<"));
                string target = Regex.Match(row, @"gv\$ctl\d+\$lbtnColl").Value;
                return new[] { tid, c.Post(new Dictionary<string, string>(), target) };
            }
            finally
            {
                // Closing the listener also ends the serving thread, whether collecting succeeded
                // or threw.
                listener.Close();
            }
        }

        [Fact]
        public void CollectStoresTheListedArticlesInTheCategoryWithoutLinks()
        {
            string[] r = Collect("采集分类甲", new Dictionary<string, string>
            {
                { "/list.html", "<ul><li><a href=\"art1.html\">一</a></li><li><a href=\"art2.html\">二</a></li></ul>" },
                { "/art1.html", "<h1>采集标题一</h1><div id=\"c\">正文一<a href=\"http://x/\">链接</a>完</div>" },
                { "/art2.html", "<h1>采集标题二</h1><div id=\"c\">正文二</div>" },
            });
            Assert.Contains("Succ", r[1]);
            // Rows come back one per line; the first article's link tag is gone but its text
            // stays, so 正文一<a…>链接</a>完 is stored as 正文一链接完.
            Assert.Equal("采集标题一|正文一链接完\n采集标题二|正文二", site.Sql("select N_Title || '|' || N_Content from WeldeNex_New where N_NewTypeID=" + r[0] + " order by N_Title"));
        }

        [Fact]
        public void AListPageThatNoPatternMatchesShowsTheErrorAndStoresNothing()
        {
            string[] r = Collect("采集分类乙", new Dictionary<string, string> { { "/list.html", "<p>没有文章</p>" } });
            Assert.Contains("无法获取文章链接", r[1]);
            Assert.Equal("0", site.Sql("select count(*) from WeldeNex_New where N_NewTypeID=" + r[0]));
        }
    }
}
