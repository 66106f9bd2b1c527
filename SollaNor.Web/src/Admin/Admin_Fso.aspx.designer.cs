namespace SollaNor.Web.Admin
{
    public partial class Admin_Fso
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblPath;
        protected global::System.Web.UI.WebControls.TextBox tbxConten;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
        protected global::System.Web.UI.WebControls.TreeView tvList;
    }
}
