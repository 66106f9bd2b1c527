/*
 * Reads and edits XML files given by virtual paths, loading each file fresh on every call through
 * Load. It also looks up list-tag query definitions in QueryParam.xml and turns the matching Query
 * element into a QueryParam.
 */
using System;
using System.Web;
using System.Xml;

namespace SollaNor.Common
{
    /// <summary>
    /// xml 文件操作
    /// </summary>
    public class XmlOpera
    {
        /// <summary>
        /// 模板循环标签的查询定义文件
        /// </summary>
        public static readonly string QueryFile = "/xml/QueryParam.xml";

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Paths are virtual and are mapped through the current request, so these methods need
            // an HttpContext.
            doc.Load(HttpContext.Current.Server.MapPath(path));
            return doc;
        }

        /// <summary>
        /// 读取指定元素的值
        /// </summary>
        public static string GetXmlValue(string path, string key)
        {
            XmlNodeList nodes = Load(path).GetElementsByTagName(key);
            // Only the first element with that tag name counts, wherever it sits in the document;
            // when there is none the result is an empty string.
            return nodes.Count > 0 ? nodes[0].InnerText : string.Empty;
        }

        /// <summary>
        /// 修改指定元素的值
        /// </summary>
        public static void UpdateXmlByKey(string path, string key, string value)
        {
            XmlDocument doc = Load(path);
            XmlNodeList nodes = doc.GetElementsByTagName(key);
            // The file is rewritten only when the element exists; a missing key changes nothing
            // and reports nothing.
            if (nodes.Count > 0)
            {
                nodes[0].InnerText = value;
                doc.Save(HttpContext.Current.Server.MapPath(path));
            }
        }

        /// <summary>
        /// 读取循环标签 tagName 在参数 key 下的查询（Query 元素的 tag、key 属性）
        /// </summary>
        public static QueryParam GetQueryParamByKey(string key, string tagName)
        {
            foreach (XmlElement node in Load(QueryFile).GetElementsByTagName("Query"))
            {
                // tag and key are compared ignoring case, and the first matching Query element
                // wins.
                if (string.Equals(node.GetAttribute("tag"), tagName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(node.GetAttribute("key"), key, StringComparison.OrdinalIgnoreCase))
                {
                    QueryParam qp = new QueryParam();
                    qp.TableName = node.GetAttribute("TableName");
                    qp.ReturnFields = node.GetAttribute("ReturnFields");
                    qp.Where = node.GetAttribute("Where");
                    qp.Orderfld = node.GetAttribute("Orderfld");
                    qp.OrderType = Input.IsNumeric(node.GetAttribute("OrderType"), 1);
                    return qp;
                }
            }
            // ShowTips ends the response, so the empty QueryParam below is only reached if ending
            // the request does not stop execution.
            OperaTips.ShowTips(string.Format("{0}模板标签没有{1}查询！", tagName, key), "/Default.Aspx", false, false, false);
            return new QueryParam();
        }
    }
}
