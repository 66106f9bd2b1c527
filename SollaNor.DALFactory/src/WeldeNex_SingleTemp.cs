/*
 * Represents one single-value tag and its replacement. GetRegularExp finds the tags, and
 * TempletsHelper.GetSingleTemp copies each tag's text, field name and optional length into an
 * instance. A value is then put in newValue, and ReplaceSingleTemp swaps the tag for that value,
 * shortened when Length is positive.
 */
using SollaNor.Common;

namespace SollaNor.DALFactory
{
    public class WeldeNex_SingleTemp:ITemplets
    {
        /// <summary>
        /// 属性：对应数据库的表名称，默认值为Config
        /// </summary>
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                _tableName = value;
            }
        }
        /// <summary>
        /// 属性：替换符字段名
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }
        /// <summary>
        /// 属性：替换字符数量，即字段截取的长度
        /// </summary>
        public int Length
        {
            get
            {
                return _length;
            }
            set
            {
                // Zero or negative lengths are stored as 0, which ReplaceSingleTemp treats as no
                // truncation.
                if (value <= 0)
                {
                    _length = 0;
                }
                else
                {
                    _length = value;
                }
            }
        }
        /// <summary>
        /// 属性：根据数据内容生成的新值
        /// </summary>
        public string newValue
        {
            get
            {
                return _newValue;
            }
            set
            {
                _newValue = value;
            }
        }
        /// <summary>
        /// 属性：整个标签内容
        /// </summary>
        public string FullTag
        {
            get
            {
                return _fullTag;
            }
            set
            {
                _fullTag = value;
            }
        }
        #region 变量
        private string _tableName = "Config";
        private string _fieldName;
        private int _length;
        /// <summary>
        /// Starts empty, so a tag whose value is never found is replaced with nothing; a null here
        /// would make ReplaceSingleTemp throw on its Replace call.
        /// </summary>
        private string _newValue=string.Empty;
        private string _fullTag;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeldeNex_SingleTemp() { }
        /// <summary>
        /// 带替换字段名的构造函数
        /// </summary>
        /// <param name="fieldname">替换字段名</param>
        public WeldeNex_SingleTemp(string fieldname)
        {
            FieldName = fieldname;
        }
        /// <summary>
        /// 带替换字段名和替换数量的构造函数
        /// </summary>
        /// <param name="fieldname">替换字段名</param>
        /// <param name="length">替换数量</param>
        public WeldeNex_SingleTemp(string fieldname,string length)
        {
            FieldName = fieldname;
            int len = 0;
            // For non-numeric text, TryParse leaves len at 0, so Length ends up 0.
            int.TryParse(length, out len);
            Length = len;
        }
        /// <summary>
        /// 获取正则表达式来获取字段替换符
        /// </summary>
        /// <param name="tableName">标签名称</param>
        /// <returns>返回带标签名称与正则表达式字符</returns>
        public string GetRegularExp(string tableName)
        {
            // With tableName 'Config', {GP:Config,fieldname="title",length="20"/} matches with
            // fieldname 'title' and length '20'. The length part is optional, and the prefix comes
            // from TempletsHelper.tempPrefix.
            return @"{" + TempletsHelper.tempPrefix + ":" + tableName + @",fieldname=""(?<fieldname>[^,]+)""(,length=""(?<length>[^,]+)"")?/}";
        }
    }
}
