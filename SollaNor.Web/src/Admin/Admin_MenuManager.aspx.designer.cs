namespace SollaNor.Web.Admin
{
    public partial class Admin_MenuManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblID;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::FredCK.FCKeditorV2.FCKeditor FckHtml;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
    }
}
