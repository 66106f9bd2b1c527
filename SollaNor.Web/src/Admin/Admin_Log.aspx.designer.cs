namespace SollaNor.Web.Admin
{
    public partial class Admin_Log
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gv;
        protected global::Wuqi.Webdiyer.AspNetPager Pager;
    }
}
