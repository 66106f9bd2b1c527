/*
 * Reads request values through HttpContext.Current.Request, whose indexer searches the query
 * string, form, cookies and server variables. It parses them into ints or dates and returns
 * sentinel values instead of throwing.
 */
using System;
using System.Web;

namespace SollaNor.Common
{
    /// <summary>
    /// 请求参数读取
    /// </summary>
    public class qsRequest
    {
        /// <summary>
        /// 请求值（查询串或表单），不存在时为空串
        /// </summary>
        public static string GetString(string name)
        {
            return HttpContext.Current.Request[name] ?? string.Empty;
        }

        public static int GetInt(string name)
        {
            return GetInt(name, false);
        }

        /// <summary>
        /// 整数参数，不是整数时为 int.MinValue；isMust 为真时提示参数错误并结束页面
        /// </summary>
        public static int GetInt(string name, bool isMust)
        {
            int value;
            // A missing value becomes an empty string, which fails to parse; for example ?id=abc
            // and a missing id both give int.MinValue.
            if (int.TryParse(GetString(name), out value))
            {
                return value;
            }
            if (isMust)
            {
                // With isMust set, the tip page ends the response and moves the top window to
                // /Default.Aspx after two seconds.
                OperaTips.ShowTips("参数错误！", "/Default.Aspx", false, true, true);
            }
            return int.MinValue;
        }

        /// <summary>
        /// 日期参数，不是日期时为 null
        /// </summary>
        public static DateTime? GetTime(string name)
        {
            DateTime value;
            // Parsing follows the server's current culture.
            if (DateTime.TryParse(GetString(name), out value))
            {
                return value;
            }
            return null;
        }

        public static string GetIP()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }

        public static string GetRawUrl()
        {
            return HttpContext.Current.Request.RawUrl;
        }
    }
}
