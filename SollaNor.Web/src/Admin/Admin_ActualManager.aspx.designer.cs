namespace SollaNor.Web.Admin
{
    public partial class Admin_ActualManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblID;
        protected global::System.Web.UI.WebControls.Label lblBuyTime;
        protected global::System.Web.UI.WebControls.TextBox tbxBuyTime;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox tbxCode;
        protected global::System.Web.UI.WebControls.Label lblCount;
        protected global::System.Web.UI.WebControls.TextBox tbxCount;
        protected global::System.Web.UI.WebControls.Label lblProfit;
        protected global::System.Web.UI.WebControls.TextBox tbxProfit;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
    }
}
