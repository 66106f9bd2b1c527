namespace SollaNor.Web
{
    public partial class UserManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder PhDef;
        protected global::System.Web.UI.WebControls.Label lblTypeName;
        protected global::System.Web.UI.WebControls.PlaceHolder PhInfo;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbxPwd;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbxTel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox tbxEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.TextBox tbxQQ;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.TextBox tbxAddr;
        protected global::System.Web.UI.WebControls.TextBox tbxBankNo;
        protected global::System.Web.UI.WebControls.TextBox tbxIDCard;
        protected global::System.Web.UI.WebControls.TextBox tbxBank;
        protected global::System.Web.UI.WebControls.TextBox tbxMoney;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator5;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.WebControls.PlaceHolder phpack;
        protected global::System.Web.UI.WebControls.PlaceHolder phSeePack;
        protected global::System.Web.UI.WebControls.HyperLink hlink;
    }
}
