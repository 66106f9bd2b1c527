namespace SollaNor.Web.Admin
{
    public partial class Admin_NewType
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gv;
        protected global::Wuqi.Webdiyer.AspNetPager Pager;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList ddlColl;
        protected global::System.Web.UI.WebControls.RadioButtonList rbtnIsShow;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
    }
}
