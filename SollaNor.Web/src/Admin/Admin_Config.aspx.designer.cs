namespace SollaNor.Web.Admin
{
    public partial class Admin_Config
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblRegInfo;
        protected global::System.Web.UI.WebControls.TextBox tbxInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.Label lblUrl;
        protected global::System.Web.UI.WebControls.TextBox tbxUrl;
        protected global::System.Web.UI.WebControls.Label lblComponName;
        protected global::System.Web.UI.WebControls.TextBox tbxComponName;
        protected global::System.Web.UI.WebControls.Label lblTemp;
        protected global::System.Web.UI.WebControls.DropDownList ddlTemp;
        protected global::System.Web.UI.WebControls.Label lblNotice;
        protected global::System.Web.UI.WebControls.TextBox tbxNotice;
        protected global::System.Web.UI.WebControls.Label lblPackName;
        protected global::System.Web.UI.WebControls.TextBox tbxPackName;
        protected global::System.Web.UI.WebControls.Label lblKeyWord;
        protected global::System.Web.UI.WebControls.TextBox tbxKeyWord;
        protected global::System.Web.UI.WebControls.Label lblDesc;
        protected global::System.Web.UI.WebControls.TextBox tbxDesc;
        protected global::System.Web.UI.WebControls.Label lblUserMsg;
        protected global::System.Web.UI.WebControls.TextBox tbxUserMsg;
        protected global::System.Web.UI.WebControls.Label lblXy;
        protected global::FredCK.FCKeditorV2.FCKeditor fckxy;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow lookTr;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow editTr;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
    }
}
