/*
 * Admin form that adds, views or edits one user account, with the mode taken from the "cmd" query
 * value. On first load, BindUserType fills the type drop-down, and Bind then sets visibility per
 * mode and calls BindData for existing users. BindData copies the stored record into both the
 * read-only labels and the inputs. On submit, btnOk_Click overlays the posted values on the stored
 * record. It hashes a password that was given, then sends Insert or Update to the facade and
 * redirects to the user list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;
namespace SollaNor.Web.Admin
{
    public class Admin_UserManager : PageBaseClass
    {
        protected HtmlForm form1;
        protected HtmlTableRow idTr;
        protected Label lblID;
        protected Label lblName;
        protected TextBox tbxName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblPwd;
        protected TextBox tbxPwd;
        protected Literal ltTips;
        protected Label lblType;
        protected DropDownList ddlType;
        protected Label lblstate;
        protected DropDownList ddlstate;
        protected Label lblMoney;
        protected TextBox tbxMoney;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label lblDueTime;
        protected TextBox tbxDueTime;
        protected Label lblCount;
        protected TextBox tbxCount;
        protected Label lblTrueName;
        protected TextBox tbxTrueName;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label lblTel;
        protected TextBox tbxTel;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Label lblSex;
        protected DropDownList ddlSex;
        protected Label lblEmail;
        protected TextBox tbxEmail;
        protected Label lblQQ;
        protected TextBox tbxQQ;
        protected Label lblZipCode;
        protected TextBox tbxZipCode;
        protected Label lblQues;
        protected TextBox tbxQues;
        protected Label lblAnswer;
        protected TextBox tbxAnswer;
        protected Label lblAddr;
        protected TextBox tbxAddr;
        protected Label lblBankNo;
        protected TextBox tbxBankNo;
        protected Label lblIDcard;
        protected TextBox tbxIDCard;
        protected Label lblbank;
        protected TextBox tbxbank;
        protected HtmlTableRow ipTr;
        protected Label lblIp;
        protected HtmlTableRow timeTr;
        protected Label lblLoginTime;
        protected HtmlTableRow regtimeTr;
        protected Label lblJoinTime;
        protected Label lblMessage;
        protected TextBox tbxMessage;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
       /// <summary>
       /// The user key, read from the query string once when the page is built and shared by the
       /// load and submit paths.
       /// </summary>
       public int id = qsRequest.GetInt("id", false);
        string cmd = qsRequest.GetString("cmd").ToLower();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            { OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true,true); }     
            if (!IsPostBack)
            {
                // The type list must be bound before Bind, because BindData selects a type by
                // value and then reads that item's text.
                BindUserType();
                Bind();
            }
        }
        void Bind()
        {
            switch (cmd.ToLower())
            {
                case "edit":
                    HideLabels();
                    // In edit mode the user name cannot be typed over. ltTips is made visible
                    // after HideLabels, because HideLabels hides it as well.
                    tbxName.Attributes["readonly"] = "true";
                    ltTips.Visible = true;
                    BindData();
                    break;
                case "look":
                    HideInputs();
                    ltTips.Visible = false;
                    BindData();
                    break;
                case "add":
                    // A new user has no ID, login time, login IP or join time, so those rows are
                    // hidden.
                    idTr.Visible = timeTr.Visible = ipTr.Visible = regtimeTr.Visible  = false;
                    HideLabels();
                    break;
            }
            // The due-time box is read-only in every mode.
            tbxDueTime.Attributes["readonly"] = "true";
        }
        void BindData()
        {
            WeldeNex_UserEntity model = BusinessFacadeFrameWork.WeldeNex_UserDisp(id);
            lblID.Text = model.UserID.ToString();
            lblName.Text = tbxName.Text = model.U_UserName;
            lblPwd.Text =tbxPwd.Text= model.U_Pwd;
            ddlType.SelectedValue = model.U_UserTypeID.ToString();
            // The label shows the display text of the type item that was just selected, not the
            // raw type ID.
            lblType.Text = ddlType.Items[ddlType.SelectedIndex].Text;
            lblMoney.Text =tbxMoney.Text= model.U_Money.ToString();
            // The stored due time is shown as a short date, so its time of day is dropped.
            lblDueTime.Text =tbxDueTime.Text= System.Convert.ToDateTime(model.U_DueTime).ToShortDateString();
            lblTrueName.Text =tbxTrueName.Text= model.U_TrueName.ToString();
            lblTel.Text = tbxTel.Text=model.U_Tel.ToString();
            // A sex value of 1 shows 男 (male), and any other value shows 女 (female); the drop-down
            // selects the raw value.
            lblSex.Text = model.U_Sex == 1 ? "男" : "女"; ddlSex.SelectedValue = model.U_Sex.ToString();
            lblEmail.Text = tbxEmail.Text = model.U_Email.ToString();
            lblQQ.Text =tbxQQ.Text= model.U_QQ.ToString();
            lblAddr.Text =tbxAddr.Text= model.U_Addr.ToString();
            lblZipCode.Text =tbxZipCode.Text= model.U_ZipCode;
            lblQues.Text =tbxQues.Text=model.U_Question;
            lblAnswer.Text =tbxAnswer.Text= model.U_Answer;
            lblBankNo.Text =tbxBankNo.Text= model.U_BankNo;
            lblbank.Text =tbxbank.Text= model.U_Bank.ToString();
            lblIDcard.Text =tbxIDCard.Text= model.U_IDCard;
            // A state of 1 shows 已审核 (reviewed), and any other value shows 未审核 (not reviewed).
            lblstate.Text = model.U_State == 1 ? "已审核" : "未审核";
            ddlstate.SelectedValue = model.U_State.ToString();
            lblLoginTime.Text = model.U_LastLoginTime.ToString();
            lblIp.Text = model.U_LastLoginIp;
            lblJoinTime.Text = model.U_JoinTime.ToString();
            lblCount.Text =tbxCount.Text= model.U_LoginCount.ToString();  
            lblMessage.Text = tbxMessage.Text = model.U_Remart;
        }
        void HideInputs()
        {
            tbxName.Visible = tbxPwd.Visible=ddlType.Visible = tbxMoney.Visible = tbxDueTime.Visible = tbxTrueName.Visible = tbxTel.Visible = ddlSex.Visible = tbxEmail.Visible = tbxQQ.Visible = tbxAddr.Visible = tbxZipCode.Visible = tbxQues.Visible = tbxAnswer.Visible = tbxBankNo.Visible = tbxIDCard.Visible = tbxbank.Visible = ddlstate.Visible = tbxCount.Visible = tbxMessage.Visible = false;
            btnOk.Enabled = false;
        }
        void HideLabels()
        {
            // This also hides ltTips, which is why edit mode turns it back on afterwards.
            lblName.Visible=lblPwd.Visible=lblType.Visible = lblMoney.Visible = lblDueTime.Visible = lblTrueName.Visible = lblTel.Visible = lblSex.Visible = lblEmail.Visible = lblQQ.Visible = lblAddr.Visible = lblZipCode.Visible = lblQues.Visible = lblAnswer.Visible = lblBankNo.Visible = lblIDcard.Visible = lblbank.Visible = lblstate.Visible = ltTips.Visible = lblCount.Visible = lblMessage.Visible= false;
        }
        void BindUserType()
        {
            int total;
            QueryParam qp = new QueryParam();
            // The drop-down is filled from the facade's type list using a default QueryParam, with
            // the type name as text and UserTypeID as value.
            ddlType.DataSource=BusinessFacadeFrameWork.WeldeNex_UserTypeList(qp,out total);
            ddlType.DataTextField = "U_TypeName";
            ddlType.DataValueField = "UserTypeID";
            ddlType.DataBind();
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
          // The stored record is loaded first, so fields this form never posts, such as last login
          // time, last login IP and join time on edit, keep their stored values.
          WeldeNex_UserEntity model = BusinessFacadeFrameWork.WeldeNex_UserDisp(id);
          model.UserID = id;
          model.U_UserName =qsRequest.GetString(tbxName.UniqueID);
          // The password is kept apart from the entity, so it can be hashed, and on edit skipped
          // when it is blank.
          string pwd=qsRequest.GetString(tbxPwd.UniqueID);
          model.U_Money=qsRequest.GetString(tbxMoney.UniqueID);
          model.U_Question =qsRequest.GetString(tbxQues.UniqueID);
          model.U_Answer =qsRequest.GetString(tbxAnswer.UniqueID);
          model.U_Sex =qsRequest.GetInt(ddlSex.UniqueID);
          model.U_TrueName =qsRequest.GetString(tbxTrueName.UniqueID);
          model.U_Addr =qsRequest.GetString(tbxAddr.UniqueID);
          model.U_ZipCode =qsRequest.GetString(tbxZipCode.UniqueID);
          model.U_Email =qsRequest.GetString(tbxEmail.UniqueID);
          model.U_QQ =qsRequest.GetString(tbxQQ.UniqueID);
          model.U_Remart =qsRequest.GetString(tbxMessage.UniqueID);
          model.U_UserTypeID =qsRequest.GetInt(ddlType.UniqueID);
          model.U_DueTime =qsRequest.GetTime(tbxDueTime.UniqueID);
          model.U_Tel =qsRequest.GetString(tbxTel.UniqueID);
          model.U_BankNo =qsRequest.GetString(tbxBankNo.UniqueID);
          model.U_Bank =qsRequest.GetString(tbxbank.UniqueID);
          model.U_IDCard=qsRequest.GetString(tbxIDCard.UniqueID);
          model.U_State =qsRequest.GetInt(ddlstate.UniqueID);
          model.U_LoginCount=qsRequest.GetInt(tbxCount.UniqueID);
          // cmd was lowercased when the field was set, so the cases match directly.
          switch(cmd)
          {
              case "add":
              if (pwd.Length <= 0)
              {
                  OperaTips.ShowTips("抱歉，密码不能为空！", qsRequest.GetRawUrl(), false, true, false);
              }
              // A new user gets the MD5 of the typed password and a join time of the current
              // server time.
              model.U_Pwd = Input.MD5(pwd);
              model.U_JoinTime = System.DateTime.Now;
               model.DataTable_Action_ = "Insert";
              break;
              case "edit":
              // A blank password on edit leaves U_Pwd as loaded, so the stored hash is kept. Only
              // a non-empty value replaces it.
              if (pwd.Length > 0)
              {
                  model.U_Pwd = Input.MD5(pwd);
              }
               model.DataTable_Action_ = "Update";
              break;
          }
               // Insert or update is done by one facade call, chosen by DataTable_Action_, and a
               // success tip then goes to the user list.
               BusinessFacadeFrameWork.WeldeNex_UserInsertUpdateDelete(model);
               OperaTips.ShowTips("恭喜操作完成！", "Admin_User.Aspx",true, true,false);
        }
  }
}
