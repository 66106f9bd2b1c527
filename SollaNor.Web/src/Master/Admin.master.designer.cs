namespace SollaNor.Web.Master
{
    public partial class Admin
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton lbtnExit;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder c1;
    }
}
