/*
 * Registers a new site user. On the first request Page_Load prepares the agreement text in yhxy
 * and fills the user-type list. The register button copies every posted field into a new user
 * entity and checks the name, password, confirmation and phone. It rejects a name that already
 * exists, then inserts the user as unreviewed and puts the name in Session["User"], so the new
 * user is signed in at once.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;
using System.Text.RegularExpressions;

namespace SollaNor.Web
{
    public class UserReg : PageBaseClass
    {
        protected HtmlForm form1;
        protected TextBox tbxname;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox tbxpwd;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected TextBox tbxConpwd;
        protected CompareValidator CompareValidator1;
        protected DropDownList ddlQues;
        protected TextBox tbxAnswer;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox tbxTName;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected DropDownList ddlType;
        protected DropDownList ddlSex;
        protected TextBox tbxTel;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected RegularExpressionValidator RegularExpressionValidator3;
        protected TextBox tbxZipCode;
        protected TextBox tbxEmail;
        protected TextBox tbxQQ;
        protected TextBox tbxMoney;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected RegularExpressionValidator RegularExpressionValidator4;
        protected TextBox tbxAddr;
        protected TextBox tbxBankNo;
        protected TextBox tbxBank;
        protected TextBox tbxIdCard;
        protected TextBox tbxMsg;
        protected Button btnLogin;
        /// <summary>
        /// Agreement text built in Page_Load on the first request; it stays empty on postbacks.
        /// </summary>
        protected string yhxy;

        protected void Page_Load(object sender, EventArgs e)
        {
            Title = "用户注册";
            if(!IsPostBack)
            {
                // The configured agreement goes through Input.ToTxt. The regex then drops bare <p>
                // and </p> tags, and the curly-quote entities become plain double quotes.
                yhxy = Regex.Replace(Input.ToTxt(WebConfig.Regxy), "<[/]?p>","").Replace("&ldquo;","\"").Replace("&rdquo;","\"");
                // An empty QueryParam is passed. The list shows each type name and posts back
                // UserTypeID, which btnLogin_Click reads as U_UserTypeID.
                QueryParam q_usertype = new QueryParam();
                int outCount = 0;
                ddlType.DataSource =
                    BusinessFacadeFrameWork.WeldeNex_UserTypeList(q_usertype, out outCount);
                ddlType.DataTextField = "U_TypeName";
                ddlType.DataValueField = "UserTypeID";
                ddlType.DataBind();
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            WeldeNex_UserEntity user = new WeldeNex_UserEntity();
            // Every field is read from the posted form by UniqueID; only the name, password and
            // phone are trimmed.
            user.U_UserName = qsRequest.GetString(tbxname.UniqueID).Trim();
            user.U_Money = qsRequest.GetString(tbxMoney.UniqueID);
            user.U_Question = qsRequest.GetString(ddlQues.UniqueID);
            user.U_Answer = qsRequest.GetString(tbxAnswer.UniqueID);
            user.U_Sex = qsRequest.GetInt(ddlSex.UniqueID);
            user.U_TrueName = qsRequest.GetString(tbxTName.UniqueID);
            user.U_Addr = qsRequest.GetString(tbxAddr.UniqueID);
            user.U_ZipCode = qsRequest.GetString(tbxZipCode.UniqueID);
            user.U_Email = qsRequest.GetString(tbxEmail.UniqueID);
            user.U_QQ = qsRequest.GetString(tbxQQ.UniqueID);
            user.U_Remart = qsRequest.GetString(tbxMsg.UniqueID);
            user.U_UserTypeID = qsRequest.GetInt(ddlType.UniqueID);
            user.U_Tel = qsRequest.GetString(tbxTel.UniqueID).Trim();
            user.U_BankNo = qsRequest.GetString(tbxBankNo.UniqueID);
            user.U_Bank = qsRequest.GetString(tbxBank.UniqueID);
            user.U_IDCard = qsRequest.GetString(tbxIdCard.UniqueID);
            user.U_State = 0; // 未审核
            user.U_JoinTime = DateTime.Now;
            // A new account starts with a login count of 1. Further down, the registering client's
            // IP and the current time are stored as its last login.
            user.U_LoginCount = 1;

            string password=qsRequest.GetString(tbxpwd.UniqueID).Trim();
            // The confirmation is not trimmed while the password is. Typing "abc " twice therefore
            // compares "abc" with "abc ", and the match below fails.
            string conpwd=qsRequest.GetString(tbxConpwd.UniqueID);
            user.DataTable_Action_ = "Insert";
            // 检测密码是否一致，用户名是否存在，取后用名称
            if(user.U_UserName.Length<=0)
            {
                OperaTips.ShowTipsWithJs(this.Page, "抱歉，用户名不能为空！");
                return;
            }
            if(password.Length<=0)
            {
                OperaTips.ShowTipsWithJs(this.Page, "抱歉，密码不能为空！");
                return;
            }
            if(!password.Equals(conpwd))
            {
                OperaTips.ShowTipsWithJs(this.Page, "抱歉，两次密码输入不一样！");
                return;
            }
            if (user.U_Tel.Length <= 0)
            {
                OperaTips.ShowTipsWithJs(this.Page, "抱歉，联系电话不能为空！");
                return;
            }
            // Only the value from Input.MD5 is stored, and it is set only after all the checks
            // pass.
            user.U_Pwd = SollaNor.Common.Input.MD5(password);
            user.U_LastLoginIp = qsRequest.GetIP();
            user.U_LastLoginTime = System.DateTime.Now;

            // Looks up an existing UserID for the same name. Any non-null result means the name is
            // taken, and nothing is inserted.
            string existingUserID = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_User", "UserID", "U_UserName", user.U_UserName);
            if(!Input.IsNull(existingUserID))
            {
                OperaTips.ShowTipsWithJs(this.Page, "抱歉，用户名已经存在，请重新换一个用户名！");
                return;
            }
            BusinessFacadeFrameWork.WeldeNex_UserInsertUpdateDelete(user);
            // The session is set only after the insert, so a rejected registration never signs
            // anyone in.
            Session["User"] = user.U_UserName;

            OperaTips.ShowTipsWithJs(this.Page, "恭喜，注册成功！", "UserManage.Aspx");
        }
    }
}
