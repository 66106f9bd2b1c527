namespace SollaNor.Web.Admin
{
    public partial class Admin_Clear
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.CheckBoxList cbxClearData;
        protected global::System.Web.UI.WebControls.TextBox tbxDays;
        protected global::System.Web.UI.WebControls.Literal ltTip;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.CheckBoxList cbxClearGp;
        protected global::System.Web.UI.WebControls.Literal ltmsg;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
