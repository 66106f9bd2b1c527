/*
 * Sends feedback to the browser in two ways. ShowTips throws away the buffered page, writes a
 * small result page and ends the request. ShowTipsWithJs queues an alert on a page that goes on
 * rendering. Both escape the url before placing it in script or an attribute.
 */
using System.Web;
using System.Web.UI;

namespace SollaNor.Common
{
    /// <summary>
    /// 操作提示（页面类 SollaNor.Web.OperaTips 继承它，以便其命名空间下的调用仍能找到这些方法）
    /// </summary>
    public class OperaTips : Page
    {
        /// <summary>
        /// 输出提示页并结束响应
        /// </summary>
        /// <param name="tips">提示内容</param>
        /// <param name="url">转向地址</param>
        /// <param name="isSucc">成功还是失败</param>
        /// <param name="isGo">是否转到 url</param>
        /// <param name="isTop">是否在顶层窗口转向</param>
        public static void ShowTips(string tips, string url, bool isSucc, bool isGo, bool isTop)
        {
            HttpResponse response = HttpContext.Current.Response;
            string script = "";
            // The delayed redirect and the back link appear only when isGo is set and url is
            // non-empty; otherwise the page shows the message alone.
            if (isGo && !string.IsNullOrEmpty(url))
            {
                // The redirect waits 2000 ms so the message can be read; isTop chooses top instead
                // of window so the whole frameset moves.
                script = string.Format("<script type=\"text/javascript\">setTimeout(function(){{{0}.location.href='{1}';}},2000);</script>",
                    isTop ? "top" : "window", HttpUtility.JavaScriptStringEncode(url));
            }
            // Clear drops whatever the page had already buffered, so the browser receives only
            // this result page.
            response.Clear();
            response.ContentType = "text/html";
            response.Write(string.Format("<html><head><title>{0}</title></head><body><div class=\"{1}\">{2}</div>{3}{4}</body></html>",
                isSucc ? "操作成功" : "操作失败", isSucc ? "succ" : "fail", tips,
                isGo && !string.IsNullOrEmpty(url) ? string.Format("<a href=\"{0}\">返回</a>", HttpUtility.HtmlAttributeEncode(url)) : "", script));
            // End stops the request here, so code after a ShowTips call in the caller does not
            // run.
            response.End();
        }

        /// <summary>
        /// 在页面上弹出提示，不结束页面
        /// </summary>
        public static void ShowTipsWithJs(Page page, string msg)
        {
            ShowTipsWithJs(page, msg, null);
        }

        public static void ShowTipsWithJs(Page page, string msg, string url)
        {
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');";
            if (!string.IsNullOrEmpty(url))
            {
                script += "location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';";
            }
            // The fixed key tips together with the page type means a second call on the same page
            // does not add a second script.
            page.ClientScript.RegisterStartupScript(page.GetType(), "tips", script, true);
        }
    }
}
