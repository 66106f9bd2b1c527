namespace SollaNor.Web
{
    public partial class UserLogin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tbxUser;
        protected global::System.Web.UI.WebControls.TextBox tbxPwd;
        protected global::System.Web.UI.WebControls.CheckBox cbxAuto;
        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
