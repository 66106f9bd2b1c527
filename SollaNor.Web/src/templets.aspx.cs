/*
 * Renders a page from the template named after the requested URL. The path is reduced to a
 * template file name, then TempletsHelper loads it and runs the include, repeat and single-config
 * replacements. The resulting HTML is written straight to the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;
using Wuqi.Webdiyer;

namespace SollaNor.Web
{
    public partial class templets : PageBaseClass
    {
        #region "事件载入"
        protected void Page_Load(object sender, EventArgs e)
        {
            string pageURL = Request.RawUrl;//取得页名
            // Drops the query string so that only the path is used to find the template.
            if (pageURL.IndexOf("?") != -1)
            {
                pageURL = pageURL.Substring(0, pageURL.IndexOf("?"));

            }

            //取得页名，并首先统一为模板默认的.html替换扩展名为.htm的缓存文件；
            pageURL =pageURL.Remove(pageURL.LastIndexOf(".") + 4, 1);


            //在回发页不执行读模板和替换标签函数
            if (!IsPostBack)
            {
                TempletsHelper temp = new TempletsHelper(WebConfig.Templets, pageURL);//实例化模板帮助类
                string html = temp.GetHtml();//得到模板字符
                // Includes are expanded first, so their markup is already in place for the repeat
                // and config passes.
                html = temp.ReplaceAllInclude(html, "include");//执行include标签替换
                html = temp.ReplaceRepeatTemp(html);//执行重复单元循环替换
                html = temp.ReplaceAllSingle(html, "Config");//执行单个配置标签替换
                //往客户端输出文档
                Response.ContentType = "text/html";
                // Output is written only on the first request; postbacks write nothing from here.
                Response.Write(html);
            }
        }
        #endregion
    }
}
