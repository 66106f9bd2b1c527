/*
 * Base page giving derived pages login checks, which only test whether the Admin or User session
 * entries exist, and the site settings read from ~/xml/web.config.
 */
using System.Web.UI;
using SollaNor.Model;

namespace SollaNor.Common
{
    /// <summary>
    /// 页面基类
    /// </summary>
    public class PageBaseClass : Page
    {
        /// <summary>
        /// 管理员已登录
        /// </summary>
        public bool IsAdmin
        {
            get { return Session["Admin"] != null; }
        }

        /// <summary>
        /// 会员已登录
        /// </summary>
        public bool IsUser
        {
            get { return Session["User"] != null; }
        }

        /// <summary>
        /// 网站配置（~/xml/web.config）
        /// </summary>
        public WeldeNex_Config WebConfig
        {
            // The file is read and deserialized again on every access.
            get { return Config.Deserialize(Server.MapPath("~/xml/web.config")); }
        }
    }
}
