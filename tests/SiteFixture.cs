using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace SollaNor.Tests
{
    /// <summary>
    /// A private copy of the built site with a fresh data file, started with start.sh on free
    /// ports; the servers it started are stopped by their pids.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public readonly string Root, SiteDir, BaseUrl;
        private readonly string _work;
        private readonly int[] _pids;

        public SiteFixture()
        {
            Root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "SollaNor.sln"))) Root = Path.GetDirectoryName(Root);
            _work = Path.Combine(Path.GetTempPath(), "sollanor-" + Guid.NewGuid().ToString("N"));
            SiteDir = Path.Combine(_work, "site");
            Copy(Path.Combine(Root, "SollaNor.Web", "src"), SiteDir);
            int port = FreePort(), fport = FreePort();
            Run("bash", string.Format("\"{0}\" --port {1} --fcgi-port {2} --site \"{3}\"", Path.Combine(Root, "start.sh"), port, fport, SiteDir));
            _pids = File.ReadAllText(Path.Combine(_work, "run-" + port, "pids")).Split(' ').Select(int.Parse).ToArray();
            BaseUrl = "http://127.0.0.1:" + port;
        }

        public WebClient NewClient()
        {
            return new WebClient(BaseUrl);
        }

        /// <summary>Runs SQL on the site's data file and returns what sqlite3 prints.</summary>
        public string Sql(string sql)
        {
            return Run("sqlite3", string.Format("\"{0}\" \"{1}\"", Path.Combine(SiteDir, "App_Data", "SollaNor.db"), sql.Replace("\"", "\\\""))).Trim();
        }

        private static string Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                if (!f.EndsWith(".db")) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                if (!Path.GetFileName(d).StartsWith("run-")) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            foreach (int pid in _pids)
            {
                try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
            }
            try { Directory.Delete(_work, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>
    /// A browser of its own (cookies, so its own session): GETs pages and posts their forms back
    /// with the hidden fields (__VIEWSTATE, __EVENTVALIDATION …) of the last page it got.
    /// </summary>
    public class WebClient
    {
        private readonly HttpClient _http;
        private readonly string _base;
        public string Html { get; private set; }
        public string Url { get; private set; }

        public WebClient(string baseUrl)
        {
            _base = baseUrl;
            _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
        }

        public string Get(string path)
        {
            return Keep(_http.GetAsync(_base + path).Result);
        }

        /// <summary>
        /// Posts the last page's form back to its address: its hidden fields, then the given fields
        /// (control UniqueIDs; a button's name with its text clicks it, "name.x" an image button),
        /// with __EVENTTARGET/__EVENTARGUMENT for a link button, a pager or a grid command.
        /// </summary>
        public string Post(Dictionary<string, string> fields, string eventTarget = null, string eventArgument = null)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
            {
                string name = Attr(m.Value, "name");
                if (name != null) form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? "");
            }
            if (eventTarget != null)
            {
                form["__EVENTTARGET"] = eventTarget;
                form["__EVENTARGUMENT"] = eventArgument ?? "";
            }
            foreach (KeyValuePair<string, string> f in fields) form[f.Key] = f.Value;
            string action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<form[^>]*>").Value, "action") ?? "");
            Uri target = new Uri(new Uri(Url), action);
            return Keep(_http.PostAsync(target, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>The form's current value of a text box or the selected value of a list.</summary>
        public string Value(string name)
        {
            Match input = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>");
            if (input.Success) return WebUtility.HtmlDecode(Attr(input.Value, "value") ?? "");
            Match select = Regex.Match(Html, "<select[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>.*?</select>", RegexOptions.Singleline);
            Match selected = Regex.Match(select.Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected=\"selected\"");
            return selected.Groups[1].Value + selected.Groups[2].Value;
        }

        public void LoginAdmin()
        {
            Get("/Admin/Admin_Login.aspx");
            Post(new Dictionary<string, string> { { "tbxUid", "admin" }, { "tbxPwd", "admin" }, { "ibtnLogin.x", "1" }, { "ibtnLogin.y", "1" } });
        }

        private static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Keep(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }
    }
}
