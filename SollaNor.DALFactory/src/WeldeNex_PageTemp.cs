/*
 * Holds the page-number bar tag. TempletsHelper uses only GetRegularExp to find the tag and
 * NewValue to carry the HTML from CreatePage that replaces it.
 */
using SollaNor.Common;

namespace SollaNor.DALFactory
{
    public class WeldeNex_PageTemp:ITemplets
    {
        /// <summary>
        /// 属性：对应数据库的表名称，默认值为 page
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
        /// 属性：分页ID
        /// </summary>
        public string PageID
        {
            get
            {
                return _pageid;
            }
            set
            {
                _pageid = value;
            }
        }
        /// <summary>
        /// 属性：分页内容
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
        /// 属性：相应的模板源码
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
        /// <summary>
        /// 利用模板标签，使之生成正则表达式
        /// </summary>
        /// <param name="pageid">分页显示标签名</param>
        /// <returns></returns>
        public string GetRegularExp(string pageid)
        {
            // Combines TableName, 'page' by default, with pageid as given, so pageid 'list'
            // matches {gp:page,pageid="list"/}. The id is not escaped, so characters with regex
            // meaning act as pattern syntax.
            return @"{gp:" + TableName + @",pageid=""" + pageid + @"""/}";
        }
        #region 变量
        private string _tableName="page";
        private string _pageid;
        private string _newValue;
        private string _fullTag;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeldeNex_PageTemp() { }
    }
}
