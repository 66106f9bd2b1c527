namespace SollaNor.Web.Admin
{
    public partial class Admin_TempletsHelp
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
