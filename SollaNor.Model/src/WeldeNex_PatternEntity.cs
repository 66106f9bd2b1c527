/*
 * Holds the settings of one collection rule: a name, a URL, an item count, request and encoding
 * choices, three pattern strings for links, titles and content, a date format, and a flag. Every
 * value is a bare get/set property. Nothing here compiles the patterns, resolves the encoding name
 * or checks the URL, so malformed values are stored without error.
 */
using System;

namespace SollaNor.Model
{
    /// <summary>
    /// WeldeNex_Pattern 的摘要说明
    /// </summary>
    [Serializable()]
    public class WeldeNex_PatternEntity
    {
        public WeldeNex_PatternEntity()
        { }
        #region Model
        private string _DataTable_Action_;
        public string DataTable_Action_
        {
            set { _DataTable_Action_ = value; }
            get { return _DataTable_Action_; }
        }
        /// <summary>
        /// The id property is spelled patternID in lower camel case, unlike PatternID on the
        /// category entity, so binding by name must use this exact spelling.
        /// </summary>
        private int _patternID;
        private string _P_Name = "";
        private string _P_Url = "";
        /// <summary>
        /// The count defaults to 0, with no lower or upper bound enforced.
        /// </summary>
        private int _P_Count;
        private string _P_ReqType = "";
        private string _P_Encode = "";
        /// <summary>
        /// The three pattern fields start as empty strings; an empty pattern is accepted here and
        /// is not replaced by any default.
        /// </summary>
        private string _P_Linkspt = "";
        private string _P_Titlept = "";
        private string _P_Contentpt = "";
        /// <summary>
        /// The date format is kept as raw text, and nothing here checks that it is a valid format
        /// string.
        /// </summary>
        private string _P_DateFormat = "";
        /// <summary>
        /// This bool is false on a new instance until it is set explicitly.
        /// </summary>
        private bool _P_IsDelLink;
        /// <summary>
        ///  自动编号
        /// </summary>
        public int patternID
        {
            set { _patternID = value; }
            get { return _patternID; }
        }
        /// <summary>
        ///  采集地址
        /// </summary>
        public string P_Name
        {
            set { _P_Name = value; }
            get { return _P_Name; }
        }
        /// <summary>
        ///  采集规则
        /// </summary>
        public string P_Url
        {
            set { _P_Url = value; }
            get { return _P_Url; }
        }
        /// <summary>
        ///  采集条数
        /// </summary>
        public int P_Count
        {
            set { _P_Count = value; }
            get { return _P_Count; }
        }
        /// <summary>
        ///  采集请求编码
        /// </summary>
        public string P_ReqType
        {
            set { _P_ReqType = value; }
            get { return _P_ReqType; }
        }
        /// <summary>
        ///  采集字符编码
        /// </summary>
        public string P_Encode
        {
            set { _P_Encode = value; }
            get { return _P_Encode; }
        }
        /// <summary>
        ///  采集新闻链接匹配正则
        /// </summary>
        public string P_Linkspt
        {
            set { _P_Linkspt = value; }
            get { return _P_Linkspt; }
        }
        /// <summary>
        ///  采集新闻标题匹配正则
        /// </summary>
        public string P_Titlept
        {
            set { _P_Titlept = value; }
            get { return _P_Titlept; }
        }
        /// <summary>
        ///  采集新闻内容匹配正则
        /// </summary>
        public string P_Contentpt
        {
            set { _P_Contentpt = value; }
            get { return _P_Contentpt; }
        }
        /// <summary>
        ///  采集新闻时间匹配格式
        /// </summary>
        public string P_DateFormat
        {
            set { _P_DateFormat = value; }
            get { return _P_DateFormat; }
        }
        /// <summary>
        ///  是否过滤链接
        /// </summary>
        public bool P_IsDelLink
        {
            set { _P_IsDelLink = value; }
            get { return _P_IsDelLink; }
        }
        #endregion Model
    }
}
