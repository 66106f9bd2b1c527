namespace SollaNor.Web
{
    public partial class templets
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
