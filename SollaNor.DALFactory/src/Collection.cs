/*
 * Scrapes articles from a remote list page into news entities. StartColl drives the run.
 * GetRemovePage fetches TargetUrl, and GetNewLinks applies NewLinkPattern, stamped with the
 * current date in DateFormat, to pick up to Count article links. GetNewList then fetches each link
 * and cuts out title and content with the title and content patterns, and each resulting entity is
 * passed to BusinessFacadeFrameWork. Fetch failures travel as ordinary strings carrying the
 * "qsError" marker, which IsFoundError looks for, rather than as exceptions. Every setting is a
 * plain property read during the run, so all of them must be set before StartColl is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using SollaNor.Model;
using SollaNor.Common;
using System.Text.RegularExpressions;
using System.IO;

namespace SollaNor.DALFactory
{
    /// <summary>
    /// 采集调用类
    /// </summary>
    public class Collection
    {
        #region 属性
        /// <summary>
        /// 属性：目标地址对象
        /// </summary>
        public Uri TargetUrl
        {
            get
            {
                return _targetUrl;
            }
            set
            {

                _targetUrl = value;
            }
        }
        /// <summary>
        /// 属性：目标地址接收的参数类型GET/POST
        /// </summary>
        public string ReqType
        {
            set
            {
                _reqType = value;
            }
            get
            {
                return _reqType;
            }
        }
        /// <summary>
        /// 属性：目标地址代码的编码名称
        /// </summary>
        public string EncodeName
        {
            set
            {
                _encodeName = value;
            }
            get
            {
                return _encodeName;
            }
        }
        /// <summary>
        /// 属性：目标文章所在的新闻类型
        /// </summary>
        public int NewTypeID
        {
            set
            {
                _newtypeID = value;
            }
            get
            {
                return _newtypeID;
            }
        }
        /// <summary>
        /// 属性：采集篇数
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }
        /// <summary>
        ///属性： 是否去掉文章内容里面的链接
        /// </summary>
        public bool IsDelLink
        {
            get
            {
                return _isDelLink;
            }
            set
            {
                _isDelLink = value;
            }
        }
        /// <summary>
        /// 属性：目标文章链接里面存在的文件名格式，在目标地址HTML源码中{0}表示时间表达式必须存在,(如"2008-6"就是一种格式表达)
        /// </summary>
        public string DateFormat
        {
            get
            {
                return _dateFormat;
            }
            set
            {
                _dateFormat = value;
            }
        }
        /// <summary>
        /// 属性：目标文章链接的完整定义，在目标地址HTML源码中{0}表示时间表达式将会被去除，但位置保持不变
        /// </summary>
        public string NewLinkPattern
        {
            get
            {
                string datestr=null;
                // DateFormat is read without a null check, so the constructor argument must be
                // non-null before this getter runs. The date comes from the clock on every read,
                // so the pattern only matches links that carry the current period.
                if (DateFormat.IndexOf("/") != -1)
                {
                    // In a .NET custom format, '/' stands for the culture's date separator and may
                    // come out as '-'. Turning dashes back into slashes restores the literal
                    // slashes the format asked for, so "yyyy/MM" rendered with dashes ends up as
                    // year/month.
                    datestr = DateTime.Now.ToString(DateFormat).Replace("-", "/");
                }
                else
                {
                    datestr = DateTime.Now.ToString(DateFormat);
                }
                // The stored pattern is a composite format string with {0} at the date position.
                // Literal regex braces in it, such as a quantifier, must be written doubled
                // ({{2}}) or string.Format throws FormatException.
                return string.Format(_newLinkPattern, datestr);
            }
            set
            {
                _newLinkPattern = value;
            }
        }
        /// <summary>
        /// 属性：目标文章标题标签定义
        /// </summary>
        public string NewTitlePattern {
            get {
                return _newTitlePattern;
            }
            set {
                _newTitlePattern = value;
            }
        }
        /// <summary>
        ///属性： 目标文章正文内容标签定义
        /// </summary>
        public string NewContentPattern
        {
            get
            {
                return _newContentPattern;
            }
            set
            {
                _newContentPattern = value;
            }
        }
        #endregion
        #region 变量
        private Uri _targetUrl;
        private int _newtypeID;
        /// <summary>
        /// Upper limit on the articles taken per run; GetNewLinks takes fewer when the list page
        /// has fewer matches.
        /// </summary>
        private int _count = 6;
        private bool _isDelLink = true;
        private string _dateFormat;
        private string _reqType = "GET";
        private string _encodeName = "GB2312";
        private string _newLinkPattern;
        private string _newTitlePattern;
        private string _newContentPattern;
        /// <summary>
        /// Used by every pattern here. Singleline lets '.' cross line breaks, so one pattern can
        /// cover a multi-line HTML block. IgnoreCase matches tag names in any case, and Multiline
        /// makes ^ and $ match at each line.
        /// </summary>
        private readonly RegexOptions rop = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline;
        #endregion
        /// <summary>
        /// 构造函数，设定文章页面链接里面时间的格式，如"yyyy-MM"
        /// </summary>
        /// <param name="dateformat">传入日期格式，如"yyyy-MM"</param>
        public Collection(string dateformat)
        {
            // Set first because NewLinkPattern reads DateFormat every time it is accessed.
            DateFormat = dateformat;
        }
        /// <summary>
        /// 开始采集
        /// </summary>
        /// <returns>返回"Succ" 或者具体的错误信息</returns>
        public string StartColl() {
            // A failed fetch returns the marker-prefixed message, which is passed back unchanged
            // as the result of the whole run.
            string getHtml= GetRemovePage();
            if (IsFoundError(getHtml))
            {
                return getHtml;
            }
            List<string> links = GetNewLinks(getHtml);
            if (links.Count <= 0)
            {
                return "无法获取文章链接，请检查正则表达式是否正确或者页面里面是否有文章列表！";
            }
            List<WeldeNex_NewEntity> news = GetNewList(links);
            // GetNewList has already dropped links whose title or content pattern failed, whose
            // content was empty or whose processing threw. An empty list therefore means every
            // link failed.
            if (news.Count <= 0) {
                return "无法获取文章的标题和内容，请检查正则表达式是否正确！";
            }
            foreach (WeldeNex_NewEntity n in news)
            {
                // GetNewList has already marked each entity with the Insert action. Entities are
                // submitted one at a time, so an exception here ends the loop after the earlier
                // ones were already submitted.
                BusinessFacadeFrameWork.WeldeNex_NewInsertUpdateDelete(n);
            }
            return "Succ";
        }
        /// <summary>
        /// 获取正则表达式获取的所有集合
        /// </summary>
        /// <param name="htmlCode">要匹配的html</param>
        /// <param name="pattern">html正则匹配</param>
        /// <returns>返回匹配结果</returns>
        public MatchCollection GetMatchColl(string htmlCode, string pattern) {
            // A new Regex is built on every call; an invalid pattern throws ArgumentException
            // here.
            Regex reg = new Regex(pattern,rop);
            return reg.Matches(htmlCode);
        }
        /// <summary>
        /// 获取远程的html源代码
        /// </summary>
        /// <returns>html代码或者错误信息</returns>
        public string GetRemovePage() { 
            string htmlCode;
            // TargetUrl must be set before this call, because WebRequest.Create throws on null.
            HttpWebRequest hw = (HttpWebRequest)WebRequest.Create(this.TargetUrl);
            hw.Method = ReqType;//接收
            try
            {
                using (HttpWebResponse stream = (HttpWebResponse)hw.GetResponse())
                {
                    // The body is decoded with EncodeName whatever charset the server reports. An
                    // unknown name makes Encoding.GetEncoding throw ArgumentException, which the
                    // WebException handler below does not catch.
                    using (StreamReader reader = new StreamReader(stream.GetResponseStream(), Encoding.GetEncoding(this.EncodeName)))
                    {
                        htmlCode = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // The error response carried by the exception is closed, which releases its
                // connection, before the failure is turned into a message.
                if (ex.Response != null) ex.Response.Close();
                // IsFoundError searches the text for this "qsError" prefix.
                htmlCode = "qsError:无法获取页面代码，失败原因可能是：" + ex.Message;
            }
            return htmlCode;
        }
        /// <summary>
        /// 获取给定URL下载的HTML源代码，用于获取列表中的每个文章内容
        /// </summary>
        /// <param name="url">远程URL路径</param>
        /// <returns>获取的html源代码或者错误信息</returns>
        public string GetRemovePage(Uri url)
        {
            string htmlCode;
            // Same steps as the parameterless overload, but for any address. GetNewList calls it
            // once per article link inside its own try block.
            HttpWebRequest hw = (HttpWebRequest)WebRequest.Create(url);
            hw.Method = ReqType;//接收
            try
            {
                using (HttpWebResponse stream = (HttpWebResponse)hw.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(stream.GetResponseStream(), Encoding.GetEncoding(this.EncodeName)))
                    {
                        htmlCode = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null) ex.Response.Close();
                htmlCode = "qsError:无法获取页面代码，失败原因可能是：" + ex.Message;
            }
            return htmlCode;
        }
        /// <summary>
        /// 获取文章链接集合
        /// </summary>
        /// <param name="htmlCode">获取某个页面的HTML源代码</param>
        /// <returns>返回链接地址集合</returns>
        public List<string> GetNewLinks(string htmlCode)
        {
            List<string> lst = new List<string>();
            Regex reg = new Regex(NewLinkPattern, rop);
            MatchCollection m = reg.Matches(htmlCode);
            // Asks for min(Count, matches) indexes: Count 6 with 20 matches asks for 6, and with 4
            // matches asks for 4, with 0 and m.Count as bounds. Each returned value is used to
            // index m, so it has to be below m.Count.
            List<int> rnd = Input.GetDifferInt(Count <= m.Count ? Count : m.Count, 0, m.Count);
            foreach (int i in rnd)
            {
                // The link pattern must define a named group 'link'; without it, Value is an empty
                // string.
                string tmpLink = m[i].Groups["link"].Value;
                if (tmpLink.IndexOf("/") == 0)
                {
                    tmpLink = string.Format("http://{0}{1}", TargetUrl.Host, tmpLink);
                }
                else if (tmpLink.IndexOf(TargetUrl.Host) == -1 && tmpLink.ToLower().IndexOf("http://") == -1 && tmpLink.ToLower().IndexOf("https://") == -1)//假如 htmlLink值里面不包含当前页面的主机名及http://或https://
                {
                    // A link that names neither the host nor a scheme is resolved against the list
                    // page's directory: AbsoluteUri up to and including its last '/' is prefixed,
                    // so 'a.html' under '.../list/index.html' becomes '.../list/a.html'. Links
                    // that pass neither test are kept unchanged.
                    string formatUrl = TargetUrl.AbsoluteUri;
                    tmpLink = formatUrl.Substring(0, formatUrl.LastIndexOf("/") + 1) + tmpLink;
                }
                lst.Add(tmpLink);
            }
            return lst;
        }
        /// <summary>
        /// 返回新闻实体集合
        /// </summary>
        /// <param name="lst">远程页面链接集合</param>
        /// <returns>返回新闻实体集合</returns>
        public List<WeldeNex_NewEntity> GetNewList(List<string> lst)
        {
            List<WeldeNex_NewEntity> newList = new List<WeldeNex_NewEntity>();
            foreach (string url in lst) {
                // Each link has its own try block, so any exception, such as a malformed address
                // in new Uri, drops only that article and the loop moves on.
                try
                {
                    // A failed fetch yields the marker message instead of HTML, and that text is
                    // run through the patterns like any other page.
                    string html = GetRemovePage(new Uri(url));
                    // The title pattern needs a named group 'title' and the content pattern a
                    // group 'content'. An article is kept only when both match and the content is
                    // not empty.
                    Regex reg = new Regex(NewTitlePattern,rop);
                    Match m = reg.Match(html);
                    if (m.Success)
                    {
                        WeldeNex_NewEntity n = new WeldeNex_NewEntity();
                        n.N_Title = m.Groups["title"].Value;
                        reg = new Regex(NewContentPattern, rop);
                        m = reg.Match(html);
                        if (m.Success)
                        {
                            n.N_Content = m.Groups["content"].Value;
                            if (string.IsNullOrEmpty(n.N_Content)) {
                                continue;
                            }
                            if (IsDelLink)//要去掉正文里面的链接
                            {
                                // Opening and closing anchor tags are removed, but the text
                                // between them stays, so linked words remain in the content.
                                n.N_Content = Regex.Replace(n.N_Content, "<a[^\\>]*>|</a>", "", rop);
                            }
                            n.DataTable_Action_ = "Insert";
                            // Dated with the server's short date in the current culture, not with
                            // any date taken from the article.
                            n.N_DateTime = DateTime.Now.ToShortDateString();
                            n.N_Hits = 1;
                            n.N_NewTypeID = NewTypeID;
                            // The source is this site's own name read from the XML settings file,
                            // not the remote site's name.
                            n.N_Source = XmlOpera.GetXmlValue("/xml/web.config", "SiteName");
                            newList.Add(n);
                        }
                    }
                }
                catch { }
            }
            return newList;
        }
        /// <summary>
        /// 判断html源码是否合法
        /// </summary>
        /// <param name="htmlCode">html源码</param>
        /// <returns>合法否</returns>
        public bool IsFoundError(string htmlCode) {
            // Any text containing the marker counts as an error, including a fetched page that
            // happens to contain it. The search is case-sensitive.
            if (htmlCode.IndexOf("qsError") != -1)
            {
                return true;
            }
            return false;
        }
    }
}
