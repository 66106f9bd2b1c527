using SollaNor.Common;
using SollaNor.DALFactory;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace SollaNor.Web
{
    public partial class NewsList : PageBaseClass
    {
        //************************************************
        //     FileName:  NewsList.cs
        //     Version :1.0 -
        //     Date:        2012年8月24日 16:31:00
        //     Description: 分类文章首页
        //************************************************
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TempletsHelper t = new TempletsHelper(WebConfig.Templets,"newslist.htm");
                string strhtmp = t.GetHtml();
                strhtmp = t.ReplaceAllInclude(strhtmp, "include");
                strhtmp = t.ReplaceAllSingle(strhtmp, "Config");
                int tid = qsRequest.GetInt("id", true);
                strhtmp = t.ReplaceRepeatTemp(strhtmp);
                string type=BusinessFacadeFrameWork.get_table_fileds("WeldeNex_NewType", "t_title", "newtypeid", tid.ToString());
                strhtmp = Regex.Replace(strhtmp, "<title>", "<title>" + type, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Response.ContentType = "text/html";
                Response.Write(strhtmp);
            }
        }
    }
}
