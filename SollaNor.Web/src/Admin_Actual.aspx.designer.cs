public partial class Admin_Actual
{
    protected global::System.Web.UI.WebControls.GridView gv;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
