namespace SollaNor.Web.Admin
{
    public partial class Admin_CustomPageManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblID;
        protected global::System.Web.UI.WebControls.TextBox tbxPath;
        protected global::System.Web.UI.WebControls.CheckBox cbxIstemp;
        protected global::System.Web.UI.WebControls.DropDownList ddlType;
        protected global::System.Web.UI.WebControls.TextBox tbxTitle;
        protected global::System.Web.UI.WebControls.TextBox tbxKeyword;
        protected global::System.Web.UI.WebControls.TextBox tbxDesc;
        protected global::System.Web.UI.WebControls.TextBox tbxContent;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
    }
}
