/*
 * Describes one include tag: the tag text found in a template, the file it names and, once loaded,
 * that file's content. TempletsHelper.GetAllIncludeTemp fills FullTag and FileName from matches of
 * GetRegularExp. ReplaceAllInclude then stores the file text in NewValue and splices it in place
 * of FullTag.
 */
using SollaNor.Common;

namespace SollaNor.DALFactory
{
    public class WeldeNex_IncludeTemp : ITemplets
    {
        /// <summary>
         /// 属性：对应数据库的表名称，默认值为 include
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
        /// 属性：引入文件名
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
        /// 属性：文件内容
        /// </summary>
        public string NewValue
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
        /// 属性：是相应的模板源码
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
        /// <summary>
        /// This default applies when TableName is never set; GetAllIncludeTemp overwrites it with
        /// the tag name it searched for.
        /// </summary>
        private string _tableName="include";
        private string _fileName;
        private string _newValue;
        private string _fullTag;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeldeNex_IncludeTemp() { }

        /// <summary>
        /// 构造函数，传递文件名参数
        /// </summary>
        /// <param name="filename">include标签的文件名</param>
        public WeldeNex_IncludeTemp(string filename) {
            FileName = filename;
        }
        /// <summary>
        /// 构造函数，传递文件名与文件内容
        /// </summary>
        /// <param name="filename">include标签的文件名</param>
        /// <param name="value">文件内容</param>
        public WeldeNex_IncludeTemp(string filename,string value)
        {
            FileName = filename;
            NewValue = value;
        }

        /// <summary>
        /// 利用文件名生成相应的正则表达式
        /// </summary>
        /// <param name="keyname">文件名</param>
        /// <returns>相应的正则表达式</returns>
        public string GetRegularExp(string keyname)
        {
            // The argument, not TableName, supplies the tag name. 'include' yields a pattern that
            // matches {gp:include,filename="foot.htm"/} and captures 'foot.htm' as filename; an
            // empty filename also matches.
            return @"{gp:" + keyname + @",filename=""(?<filename>[^""]*)""/}";
        }
    }
}
