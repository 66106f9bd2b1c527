/*
 * Renders template files into HTML by replacing tags written in braces as {GP:name,...}. A caller
 * sets TempPath and FileName, loads the raw file with GetHtml, and passes the text through the
 * replacement methods. ReplaceAllInclude splices in other template files, and ReplaceAllSingle
 * fills single tags from site settings or the template value table. ReplaceRepeatTemp expands each
 * repeating block with rows from a database query, plus an optional page-number bar built by
 * CreatePage. Each method takes the current HTML and returns a new string, so the calls chain; tag
 * patterns come from the ITemplets classes and problems go to OperaTips.ShowTips.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SollaNor.Common;
using System.Text.RegularExpressions;

namespace SollaNor.DALFactory
{
    /// <summary>
    /// gpvip标签解析操作专属类
    /// </summary>
    public class TempletsHelper
    {
        // Fields
        public static readonly string tempDir = "/templets/";
        /// <summary>
        /// The prefix written in tags; it is used in the single-tag pattern and when stripping
        /// leftover section tags.
        /// </summary>
        public static readonly string tempPrefix = "GP";
        private string _tempPath;
        private string _fileName;
        /// <summary>
        /// 属性：模板文件存放目录
        /// </summary>
        public string TempPath
        {
            get
            {
                return _tempPath;
            }
            set
            {
                _tempPath = value;
            }
        }
        /// <summary>
        /// 属性：模板文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        /// <summary>
        /// Singleline lets one tag pattern span several lines of a block, and IgnoreCase lets 'gp'
        /// and 'GP' tags match the same pattern.
        /// </summary>
        public static System.Text.RegularExpressions.RegexOptions regOp = System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.Multiline | RegexOptions.IgnoreCase;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TempletsHelper() { }
        /// <summary>
        /// 构造函数，传递模板目录与模板文件名
        /// </summary>
        /// <param name="path">模板文件存放目录</param>
        /// <param name="filename">模板文件名</param>
        public TempletsHelper(string path, string filename)
        {
            TempPath = path;
            FileName = filename;
        }
        // Methods
        /// <summary>
        /// 获取页面未编译的模板代码
        /// </summary>
        /// <returns></returns>
        public string GetHtml()
        {
            string html = "";
            // Templates resolve to /templets/{TempPath}/{FileName} under the site root. This only
            // works inside an ASP.NET request, where HttpContext.Current is set.
            string fullpath = System.Web.HttpContext.Current.Server.MapPath(tempDir + TempPath + "/" + FileName);

            if (!System.IO.File.Exists(fullpath))
            {
                OperaTips.ShowTips(string.Format("{0}模板页面不存在", FileName), "Default.Aspx", false, false, false);
            }
            // If ShowTips returns, control still reaches this read. Its failure lands in the catch
            // below and html stays empty.
            try
            {
                // Templates are decoded as GB2312.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fullpath, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    html = reader.ReadToEnd();
                }
            }
            catch
            {
                OperaTips.ShowTips(string.Format("读取{0}模板页面出错！", FileName), "Default.Aspx", false, false, false);
            }
            return html;
        }

        /// <summary>
        /// 取得所有的include测试
        /// </summary>
        /// <param name="html">页面模板源代码</param>
        /// <param name="tableName">标签名称</param>
        /// <returns>weldenex_includetemp的集合</returns>
        public List<WeldeNex_IncludeTemp> GetAllIncludeTemp(string html, string tableName)
        {
            List<WeldeNex_IncludeTemp> itempList = new List<WeldeNex_IncludeTemp>();
            // The include entity is passed only for its pattern. With tableName include, that
            // pattern matches tags such as {gp:include,filename="head.htm"/}.
            MatchCollection mc = GetAllSameTemp(html, tableName, new WeldeNex_IncludeTemp());
            foreach (Match m in mc)
            {
                WeldeNex_IncludeTemp tl = new WeldeNex_IncludeTemp();
                tl.TableName = tableName;
                // Group 0 keeps the exact tag text so it can later be replaced literally.
                tl.FullTag = m.Groups[0].Value;
                tl.FileName = m.Groups["filename"].Value;
                itempList.Add(tl);
            }
            return itempList;
        }
        /// <summary>
        /// 编译所以的include标签
        /// </summary>
        /// <param name="html">页面模板源代码</param>
        /// <param name="tableName">标签名称</param>
        /// <returns>编译好的html代码</returns>
        public string ReplaceAllInclude(string html, string tableName)
        {
            string newhtml = html;
            // Tags are collected from the original html, so include tags inside spliced files are
            // not expanded by this call. A tag that appears twice yields two entries, and the
            // first replacement already covers both copies.
            List<WeldeNex_IncludeTemp> itemplist = GetAllIncludeTemp(html, tableName);
            foreach (WeldeNex_IncludeTemp itempItem in itemplist)
            {
                // Included files resolve against the same TempPath folder as the page.
                string fullpath = System.Web.HttpContext.Current.Server.MapPath(tempDir + TempPath + "/" + itempItem.FileName);
                if (!System.IO.File.Exists(fullpath))
                {
                    OperaTips.ShowTips(string.Format("include标签指定的文件{0}不存在！", fullpath), "Default.Aspx", false, false, false);
                }
                try
                {
                    // Read with StreamReader's default encoding, not the GB2312 used by GetHtml.
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fullpath))
                    {
                        itempItem.NewValue = reader.ReadToEnd();
                    }
                    // Regex.Escape makes the tag match literally. Doubling '$' stops dollar signs
                    // in the file from being read as substitution references such as $1.
                    newhtml = Regex.Replace(newhtml, Regex.Escape(itempItem.FullTag), itempItem.NewValue.Replace("$", "$$"), regOp);
                }
                catch
                {
                    OperaTips.ShowTips(string.Format("读取include标签指定的文件{0}出错！", fullpath), "Default.Aspx", false, false, false);
                }
            }
            return newhtml;
        }
        /// <summary>
        /// 通过一序表达式获取满足该表达式的结果组集合
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <param name="tableName">标签类型</param>
        /// <param name="itemp">模板</param>
        /// <returns>满足条件的集合</returns>
        public MatchCollection GetAllSameTemp(string html, string tableName, ITemplets itemp)
        {
            // tableName goes into the pattern unescaped, so any regex characters in it act as
            // pattern syntax.
            Regex reg = new Regex(itemp.GetRegularExp(tableName), regOp);
            return reg.Matches(html);
        }
        /// <summary>
        /// 替换全部的单个标签
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <param name="tablename">标签类型</param>
        /// <returns>替换完成的代码</returns>
        public string ReplaceAllSingle(string html, string tablename)
        {
            string newhtml = html;
            List<WeldeNex_SingleTemp> sltemps = GetSingleTemp(newhtml, tablename);
            foreach (WeldeNex_SingleTemp sltemp in sltemps)
            {
                // Lower-casing makes these built-in names match in any case. Each value is read
                // from /xml/web.config through XmlOpera.
                switch (sltemp.FieldName.ToLower()) {
                    case "sitename": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "SiteName"); break;
                    case "siteurl": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "SiteUrl"); break;
                    case "companyname": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "CompanyName"); break;
                    case "notice": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "Notice"); break;
                    case "keywords": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "keyWords"); break;
                    case "description": sltemp.newValue = XmlOpera.GetXmlValue("/xml/web.config", "Description"); break;
                    // Yields the folder of the current template set, so TempPath 'blue' gives
                    // '/templets/blue/'.
                    case "templets": sltemp.newValue = TempletsHelper.tempDir + TempPath + "/"; break;
                    default:
                        // Any other name is looked up in WeldeNex_Temp, taking T_Value from the
                        // row whose T_FieldName equals the tag's field name.
                        string sitecontent = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Temp", "T_Value", "T_FieldName", sltemp.FieldName);

                        // When nothing is found, newValue keeps its empty default, so if ShowTips
                        // returns the tag is replaced by an empty string.
                        if (string.IsNullOrEmpty(sitecontent))
                        {
                            OperaTips.ShowTips("抱歉,找不到页面\"" + this.FileName + "\"" + "-->\"" + sltemp.FieldName + "\"" + "标签,请确认标签代码是否正确!", "Default.Aspx", false, false, false);
                        }
                        else
                        {
                            sltemp.newValue = sitecontent;
                        }
                        break;
                }
                // Each tag is replaced as soon as its value is known. Two identical tags give two
                // entries, and the first replacement already removes both.
                newhtml = ReplaceSingleTemp(newhtml, sltemp);
            }
            return newhtml;
        }
        /// <summary>
        /// 获取特定模板标签替换符集合
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <param name="tableName">标签类型</param>
        /// <returns>替换符集合</returns>
        public List<WeldeNex_SingleTemp> GetSingleTemp(string html, string tableName)
        {
            List<WeldeNex_SingleTemp> sltempList = new List<WeldeNex_SingleTemp>();
            MatchCollection mc = GetAllSameTemp(html, tableName, new WeldeNex_SingleTemp());
            foreach (Match m in mc)
            {
                WeldeNex_SingleTemp sl = new WeldeNex_SingleTemp();
                sl.TableName = tableName;
                sl.FullTag = m.Groups[0].Value;
                sl.FieldName = m.Groups["fieldname"].Value;
                sl.Length = 0;
                string length = m.Groups["length"].Value;
                // Length stays 0, meaning no truncation, when the optional length attribute is
                // missing or not numeric; length="20" gives 20.
                if (!string.IsNullOrEmpty(length) && Input.IsNumeric(length))
                {
                    sl.Length = int.Parse(length);
                }
                sltempList.Add(sl);
            }
            return sltempList;
        }
        /// <summary>
        /// 获取单个模板标签替换符集合
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <returns>替换完成的代码</returns>
        public string ReplaceRepeatTemp(string html)
        {
            string newhtml = html;
            WeldeNex_RepeatTemp rt = new WeldeNex_RepeatTemp();
            // The table name is set to a character class, so the top-level pattern accepts a block
            // of any name made of characters other than ',', '/' and '}'.
            rt.TableName = "[^,/}]+";
            Regex topreg = new Regex(rt.GetTopRegularExp(), regOp);
            Match topm = topreg.Match(newhtml);
            // The search starts over after each expansion because the text has changed. The loop
            // ends only when no block matches, so each pass relies on ReplaceSingRepeatTemp
            // removing the block it found.
            while (topm.Success)
            {
                newhtml = ReplaceSingRepeatTemp(newhtml, topm.Groups["tablename"].Value, null);
                topm = topreg.Match(newhtml);
            }
            return newhtml;
        }
        /// <summary>
        /// Expands the first repeat block named tableName: it works out the query, runs it, renders
        /// a page bar if the block asks for one, and replaces the block with one rendered section
        /// per row. The query comes from the first source that supplies a table name: _qp, then the
        /// sqltable/sqlreturnfld/sqlwhere/sqlorderfld/sqlordertype attributes, then the XML entry
        /// for the first unrecognised parameter key, then the 'noparameter' entry.
        /// </summary>
        public string ReplaceSingRepeatTemp(string html, string tableName, QueryParam _qp)
        {
            string newhtml = html;
            WeldeNex_RepeatTemp rt = new WeldeNex_RepeatTemp();
            rt.TableName = tableName;
            Regex reg = new Regex(rt.GetRegularExp(""), regOp);
            Match m = reg.Match(newhtml);

            if (m.Success)
            {
                rt.TopHtml = m.Groups["top"].Value;
                rt.ItemHtml = m.Groups["item"].Value;
                rt.AlterHtml = m.Groups["alter"].Value;
                rt.FootHtml = m.Groups["foot"].Value;
                rt.FullTag = m.Groups[0].Value;
                string all_parameters = m.Groups["parameters"].Value;
                string sqltable = m.Groups["sqltable"].Value;
                string sqlreturnfld = m.Groups["sqlreturnfld"].Value;
                string sqlwhere = m.Groups["sqlwhere"].Value;
                string sqlorderfld = m.Groups["sqlorderfld"].Value;
                string sqlordertype = m.Groups["sqlordertype"].Value;
                // Pageid stays null unless a pageid parameter appears; PageIndex starts at the
                // first page.
                string Pageid = null;
                int PageIndex = 1;
                int TotalRecord;
                QueryParam qp = new QueryParam();
                // A passed-in QueryParam replaces the fresh one. Its table name then blocks the
                // inline SQL attributes and the parameter lookups below.
                if (_qp != null)
                {
                    qp = _qp;
                }
                // The inline SQL attributes apply only when table, return fields and order field
                // are all non-empty. sqlwhere may be empty.
                if (string.IsNullOrEmpty(qp.TableName) && !string.IsNullOrEmpty(sqltable) && !string.IsNullOrEmpty(sqlreturnfld) && !string.IsNullOrEmpty(sqlorderfld))
                {
                    qp.TableName = sqltable;
                    qp.ReturnFields = sqlreturnfld;
                    qp.Where = sqlwhere;
                    qp.Orderfld = sqlorderfld;
                    qp.OrderType = Input.IsNumeric(sqlordertype, 1);
                }
                if (!string.IsNullOrEmpty(all_parameters))
                {
                    // The first pass resolves attributes whose value is get->name from the
                    // request. With ',cid="get->id"' and a request carrying id 5, the text becomes
                    // ',cid="5"'. When id is absent or empty, the whole ',cid="get->id"' is
                    // deleted, so that attribute is dropped.
                    string qsstring = ",[^=]+=\"(?<fullname>get->(?<getname>[^\"]+))\"";
                    Regex qsreg = new Regex(qsstring, regOp);
                    MatchCollection qsmc = qsreg.Matches(all_parameters);
                    foreach (Match qsm in qsmc)
                    {
                        string fullkey = qsm.Groups[0].Value;//获取完整表达式
                        string getkeyname = qsm.Groups["fullname"].Value;//get->
                        string getkeyvalue = qsm.Groups["getname"].Value;//get参数

                        string getvalue = qsRequest.GetString(getkeyvalue);//获取参数内容
                        if (string.IsNullOrEmpty(getvalue))
                        {
                            all_parameters = all_parameters.Replace(fullkey, "");
                        }
                        else
                        {
                            // Replace changes every occurrence of this get->name text, so several
                            // attributes using the same name all receive the value.
                            all_parameters = all_parameters.Replace(getkeyname, getvalue);
                        }
                    }
                    // The second pass reads the remaining ,key="value" pairs; a value cannot
                    // contain a double quote.
                    string paramString = ",(?<key>[^=]+)=\"(?<value>[^\"]+)\"";
                    Regex paramreg = new Regex(paramString, regOp);
                    MatchCollection parameters = paramreg.Matches(all_parameters);
                    foreach (Match param in parameters)
                    {
                        string key = param.Groups["key"].Value;
                        string value = param.Groups["value"].Value;
                        switch (key.ToLower())
                        {
                            case "num":
                                // A non-numeric num is skipped, and the block's page size stays
                                // unchanged.
                                if (!Input.IsNumeric(value)) continue;
                                rt.PageSize = int.Parse(value);
                                break;
                            case "pageid":
                                Pageid = value;
                                break;
                            case "pagenum":
                                PageIndex = Input.IsNumeric(value, 1);
                                break;
                            default:
                                // Any other key selects the XML query entry for that key and
                                // tableName, but only while qp has no table name. Its value, with
                                // single quotes doubled as in an SQL string literal, is formatted
                                // into that entry's Where at {0}.
                                if (string.IsNullOrEmpty(qp.TableName))
                                {
                                    qp = XmlOpera.GetQueryParamByKey(key, tableName);
                                    qp.Where = string.Format(qp.Where, value.Replace("'", "''"));
                                }
                                break;
                        }

                    }
                }
                // Used when no source supplied a table: the 'noparameter' entry for this block.
                if (string.IsNullOrEmpty(qp.TableName))
                {
                    qp = XmlOpera.GetQueryParamByKey("noparameter", tableName);
                }
                // The block's num attribute applies only while qp.PageSize still equals
                // int.MaxValue. A size already set by _qp or the XML entry takes precedence.
                if (qp.PageSize == int.MaxValue && rt.PageSize != 0)
                {
                    qp.PageSize = rt.PageSize;
                }
                // Set before the query so that GetViewList returns the requested page and the
                // total count for the page bar.
                qp.PageIndex = PageIndex;
                if (string.IsNullOrEmpty(rt.ItemHtml))
                {
                    if (!string.IsNullOrEmpty(rt.TopHtml) || !string.IsNullOrEmpty(rt.AlterHtml) || !string.IsNullOrEmpty(rt.FootHtml))
                    {
                        OperaTips.ShowTips("确定您是否要启用top或者alter或者foot模板，如果需要，请确保您有item模板标签！", "/Default.Aspx", false, false, true);
                    }
                }
                // A block with no section tags uses its whole inner template group as the item
                // template.
                if (string.IsNullOrEmpty(rt.AlterHtml) && string.IsNullOrEmpty(rt.ItemHtml) && string.IsNullOrEmpty(rt.TopHtml) && string.IsNullOrEmpty(rt.FootHtml))
                {
                    rt.ItemHtml = m.Groups["temp"].Value;
                }
                System.Data.DataView dv = BusinessFacadeFrameWork.GetViewList(qp, out TotalRecord);
                if (!string.IsNullOrEmpty(Pageid))//如果分页标签定义了
                {
                    // The page tag {gp:page,pageid="..."/} is replaced everywhere in the page
                    // before the block itself. It must therefore sit outside the block, because
                    // rt.FullTag is matched verbatim afterwards and would no longer be found if it
                    // had changed.
                    WeldeNex_PageTemp pt = new WeldeNex_PageTemp();
                    // RawUrl keeps the current path and query string, so page links keep the other
                    // parameters.
                    string CurUrl = System.Web.HttpContext.Current.Request.RawUrl;
                    pt.NewValue = CreatePage(TotalRecord, qp.PageSize, qp.PageIndex, CurUrl);
                    newhtml = Regex.Replace(newhtml, pt.GetRegularExp(Pageid), pt.NewValue, regOp);
                }

                newhtml = ReplaceRepeatTemp(newhtml, dv, rt);
            }
            else
            {
                OperaTips.ShowTips(string.Format("{0}模板标签出错！", rt.TableName), "Default.Aspx", false, false, false);
            }
            return newhtml;
        }
        /// <summary>
        /// 替换单个指定的替换符
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <param name="sltemp">替换符实体</param>
        /// <returns>替换完成的代码</returns>
        public string ReplaceSingleTemp(string html, WeldeNex_SingleTemp sltemp)
        {
            string strTemp = sltemp.newValue;
            // A positive Length shortens the value with Input.GetSubString, with '...' as the
            // suffix argument.
            if (sltemp.Length > 0)
            {
                strTemp = Input.GetSubString(strTemp, sltemp.Length, "...");
            }
            // FullTag serves as the pattern unescaped, so every occurrence of the same tag is
            // replaced, in any letter case. '$' is doubled so the value is inserted literally.
            return Regex.Replace(html, sltemp.FullTag, strTemp.Replace("$", "$$"), regOp);
        }
        /// <summary>
        /// 利用循环模板标签生成相应的新代码
        /// </summary>
        /// <param name="html">html模板代码</param>
        /// <param name="dv">数据对象实体</param>
        /// <param name="rt">与数据实体相对应的模板标签实体</param>
        /// <returns>替换完成的代码</returns>
        public string ReplaceRepeatTemp(string html, System.Data.DataView dv, WeldeNex_RepeatTemp rt)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Iterates dv.Table, the view's underlying table, so rows come in the table's own
            // order and every row in it is rendered.
            System.Data.DataTable dt = dv.Table;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The top section is rendered once, before the first row and with that row's
                // fields. It is then cleared on rt so later rows skip it, which means this call
                // changes rt.
                if (!string.IsNullOrEmpty(rt.TopHtml))//如果模板定义了top标签
                {
                    sb.Append(ReplaceTemplets(rt.TopHtml, rt.TableName, dt.Rows[i]));//替换循环模板为定义的top模板
                    rt.TopHtml = string.Empty;
                }
                string temp = rt.ItemHtml;
                if (string.IsNullOrEmpty(temp))
                {
                    OperaTips.ShowTips("抱歉,模板标签出错,循环模板必定要有{Gp_item}**{/Gp_item}标签!", "Default.Aspx", false, false, false);
                }
                // With an alter section, odd indexes use it, so rows 0, 1 and 2 render item,
                // alter, item.
                if (!string.IsNullOrEmpty(rt.AlterHtml) && i % 2 != 0)//如果模板定义了alter标签
                {
                    temp = rt.AlterHtml;
                }
                sb.Append(ReplaceTemplets(temp, rt.TableName, dt.Rows[i]));
                // The foot section is appended after the last row and filled with that row's
                // fields. With no rows, neither top nor foot is output and the block becomes
                // empty.
                if (i == dt.Rows.Count-1 && !string.IsNullOrEmpty(rt.FootHtml))//如果模板定义了foot标签
                {
                    sb.Append(ReplaceTemplets(rt.FootHtml, rt.TableName, dt.Rows[i]));//替换循环模板为定义的foot模板
                    rt.FootHtml = string.Empty;
                }
            }
            string resultTemp = sb.ToString();
            // Any section markers that survived rendering would otherwise show in the page. The
            // pattern covers every tag that starts with the block name and an underscore, with or
            // without a leading slash.
            resultTemp = Regex.Replace(resultTemp, "{[/]?" + TempletsHelper.tempPrefix + ":" + rt.TableName + "_[^}]+}", "", regOp);//屏蔽所有剩余top和foot标签
            // A plain, case-sensitive string replace of every copy of the block's exact text.
            resultTemp = html.Replace(rt.FullTag, resultTemp);
            return resultTemp;
        }
        /// <summary>
        /// 替换循环内每一个模板标签
        /// </summary>
        /// <param name="templetsHtml">循环模板替换表达式</param>
        /// <param name="tableName">标签名称</param>
        /// <param name="row">数据行</param>
        /// <returns></returns>
        public string ReplaceTemplets(string templetsHtml, string tableName, System.Data.DataRow row)
        {
            List<WeldeNex_SingleTemp> sltemplist = GetSingleTemp(templetsHtml, tableName);
            foreach (WeldeNex_SingleTemp sltemp in sltemplist)
            {
                // Each tag's field name must be a column of the row, or the DataRow indexer throws
                // ArgumentException. DBNull values render as empty strings.
                sltemp.newValue = row[sltemp.FieldName].ToString();
                templetsHtml = ReplaceSingleTemp(templetsHtml, sltemp);
            }
            return templetsHtml;
        }
        /// <summary>
        /// 生成分页数字字符
        /// </summary>
        /// <param name="RecordCount">总记录数</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="CurrPage">当前分页</param>
        /// <param name="CurUrl">数据访问路径</param>
        /// <returns>返回分页html</returns>
        public string CreatePage(int RecordCount, int PageSize, int CurrPage, string CurUrl)
        {
            int ShowPage = 10;
            // Rounds up: 45 records at 10 per page give 4 full pages plus one for the remainder, 5
            // in all. PageSize must be positive, since 0 throws DivideByZeroException.
            int PageCount = RecordCount / PageSize;//总页数
            if (RecordCount % PageSize != 0)
            {
                PageCount++;
            }
            // CurrPage is clamped into 1..PageCount. With no records PageCount is 0, so the first
            // clamp sets 0 and the second raises it to 1, showing 1/0.
            if (CurrPage > PageCount)
            {
                CurrPage = PageCount;
            }
            if (CurrPage < 1)
            {
                CurrPage = 1;
            }
            // Braces in the URL are doubled so that string.Format treats them as text and only the
            // {0} added below is a placeholder.
            string url = CurUrl.Replace("{", "{{").Replace("}", "}}");

            // Without a page parameter, one is appended with ? or &. With one, its number becomes
            // the placeholder, so list.aspx?page=3&c=2 turns into list.aspx?page={0}&c=2.
            if (CurUrl.ToLower().IndexOf("page=") == -1)
            {
                if (CurUrl.ToLower().IndexOf("?") == -1)
                {
                    url = url + "?page={0}";
                }
                else
                {
                    url = url + "&page={0}";
                }
            }
            else
            {
                url = Regex.Replace(url, @"page=\d+", "page={0}", regOp);
            }
            System.Text.StringBuilder PageHtml = new System.Text.StringBuilder();
            PageHtml.Append("<ul>\r\n");
            PageHtml.Append(string.Format("            <li>共 {0}/{1} 页</li>\r\n", CurrPage, PageCount));
            PageHtml.Append("            <li><a href=\"" + string.Format(url, 1)+"\">首页</a></li>\r\n");
            if (CurrPage > 1)
            {
                PageHtml.Append("            <li><a href=\"" + string.Format(url, CurrPage - 1) + "\"><font face=\"webdings\">3</font></a></li>\r\n");
            }
            // Page numbers are shown in windows of ShowPage. CurrPage 13 gives (12/10)*10+1 = 11,
            // so links 11 through 20 appear, cut short at PageCount.
            int PageB = (CurrPage - 1) / ShowPage * ShowPage + 1;
            for (int i = PageB, id = PageB + ShowPage - 1; i <= id; i++)
            {
                if (i > PageCount)
                {
                    break;
                }
                // The current page is shown in bold, without a link.
                if (i == CurrPage)
                {
                    PageHtml.Append("            <li><strong>" + i + "</strong></li>\r\n");
                }
                else
                {
                    PageHtml.Append("            <li><a href=\"" + string.Format(url, i) + "\">" + i + "</a></li>\r\n");
                }
            }
            if (CurrPage < PageCount)
            {
                PageHtml.Append("            <li><a href=\"" + string.Format(url, CurrPage + 1) + "\"><font face=\"webdings\">4</font></a></li>\r\n");
            }
            PageHtml.Append("            <li><a href=\"" + string.Format(url, PageCount) + "\">尾页</a></li>\r\n");
            PageHtml.Append("</ul>\r\n");
            return PageHtml.ToString();
        }
    }
}
