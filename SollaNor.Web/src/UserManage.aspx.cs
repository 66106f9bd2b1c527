/*
 * Member centre page for the user whose key is held in Session["User"]. Each request loads that
 * user into ue, stops with the configured message when U_State is 0, and sets the contract link
 * according to whether the user has signed. On first load, the action query value picks which
 * placeholder is visible. It also performs the sign step (packok) and logout (exit). The button
 * postback saves the edited profile fields and an optional new password.
 */
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SollaNor.Web
{
    public partial class UserManage : PageBaseClass
    {
        /// <summary>
        /// Replaced on every Page_Load by the logged-in user's stored record, and read by BindInfo
        /// and the packok case.
        /// </summary>
        protected WeldeNex_UserEntity ue = new WeldeNex_UserEntity();
        //************************************************
        //     FileName:  UserManage.cs
        //     Version :1.0 -
        //     Date:        2012年8月23日 9:10:15
        //     Description: 会员后台处理
        //************************************************

        protected void Page_Load(object sender, EventArgs e)
        {
            // Requests without a logged-in user are sent to ShowTips with Default.Aspx as the
            // target.
            if (!IsUser)
            {
                SollaNor.Common.OperaTips.ShowTips("抱歉，您还没有登录！", "Default.Aspx", false,true, true);
            }
            this.Title = "会员管理中心";
            // The session value is the key passed to UserDisp to load the current user.
            ue = BusinessFacadeFrameWork.WeldeNex_UserDisp(this.Session["User"].ToString());
            // When U_State is 0, the whole response is the configured UserMessage, and
            // Response.End stops the rest of the page.
            if (ue.U_State == 0)
            {
                Response.ContentType = "text/html";
                Response.Clear();
                Response.Write(WebConfig.UserMessage);
                Response.End();
            }
            // The link is set on every request, postbacks included: signed users get the
            // view-contract link and others get the sign link.
            if (ue.U_IsSign)
            {
                hlink.Text="查看合同";
                hlink.NavigateUrl="UserManage.Aspx?Action=packsee";
            }
            else
	        {
                hlink.Text="签订合同";
                hlink.NavigateUrl="UserManage.Aspx?Action=pack";
	        }
            if (!IsPostBack)
            {
                string action = qsRequest.GetString("action");
                // A missing or empty action falls back to the default view.
                if (string.IsNullOrEmpty(action))
                {
                    action = "default";
                }
                switch (action.ToLower())
                {
                    case "default":
                        lblTypeName.Text = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_UserType", "U_TypeName", "UserTypeID", ue.U_UserTypeID.ToString());
                        PhDef.Visible = true;
                        break;
                    case "info":
                        PhInfo.Visible = true;
                        BindInfo();
                        break;
                    case "get":
                        // The get view needs a signed contract, so unsigned users are sent to the
                        // pack page by script and the method returns.
                        if (!ue.U_IsSign)
                        {
                            SollaNor.Common.OperaTips.ShowTipsWithJs(this.Page, "请先签订合同，以确保您的利益得到保障！", "/UserManage.Aspx?Action=pack");
                            return;
                        }
                        phSeePack.Visible = true;
                        break;
                    case "pack":
                        phpack.Visible = true;
                        break;
                    case "packok":
                        // Packok marks the user as signed, stores today's short date in U_Remart,
                        // saves with Update, and then points the browser to packsee.
                        ue.DataTable_Action_="Update";
                        ue.U_Remart = DateTime.Now.ToShortDateString();
                        ue.U_IsSign = true;
                        BusinessFacadeFrameWork.WeldeNex_UserInsertUpdateDelete(ue);
                        SollaNor.Common.OperaTips.ShowTipsWithJs(this.Page, "合同签订成功，请等待官方确认生效！", "/UserManage.Aspx?Action=packsee");
                        break;
                    case "packsee":
                        phSeePack.Visible = true;
                        break;
                    case "exit":
                        // Logout clears the session key that IsUser and UserDisp depend on.
                        this.Session["User"]=null;
                        SollaNor.Common.OperaTips.ShowTips("退出成功！","Default.Aspx",true,true,true);
                        break;
                    default:
                        lblTypeName.Text = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_UserType", "U_TypeName", "UserTypeID", ue.U_UserTypeID.ToString());
                        PhDef.Visible = true;
                        break;
                }
            }
        }
        private void BindInfo()
        {
            lblUserName.Text = ue.U_UserName;
            tbxName.Text = ue.U_TrueName;
            tbxTel.Text = ue.U_Tel;
            tbxEmail.Text = ue.U_Email;
            tbxQQ.Text = ue.U_QQ;
            tbxAddr.Text = ue.U_Addr;
            tbxBank.Text = ue.U_Bank;
            tbxBankNo.Text = ue.U_BankNo;
            tbxIDCard.Text = ue.U_IDCard;
            tbxMoney.Text = ue.U_Money;
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The user is loaded again from the store instead of reusing ue, and only the fields
            // below are overwritten, so the others keep their stored values.
            WeldeNex_UserEntity u = BusinessFacadeFrameWork.WeldeNex_UserDisp(this.Session["User"].ToString());
            u.U_TrueName=qsRequest.GetString(tbxName.UniqueID);
            u.U_Tel=qsRequest.GetString(tbxTel.UniqueID);
            u.U_Email=qsRequest.GetString(tbxEmail.UniqueID);
            u.U_QQ=qsRequest.GetString(tbxQQ.UniqueID);
            u.U_Addr=qsRequest.GetString(tbxAddr.UniqueID);
            u.U_Bank=qsRequest.GetString(tbxBank.UniqueID);
            u.U_BankNo=qsRequest.GetString(tbxBankNo.UniqueID);
            u.U_IDCard=qsRequest.GetString(tbxIDCard.UniqueID);
            u.U_Money=qsRequest.GetString(tbxMoney.UniqueID);
            // The password changes only when the box holds non-whitespace text, and the stored
            // value is Input.MD5 of the untrimmed text, so a blank box keeps the old password.
            if (tbxPwd.Text.Trim().Length>0) {
                u.U_Pwd=Input.MD5(tbxPwd.Text);
            }
            u.DataTable_Action_="Update";
            BusinessFacadeFrameWork.WeldeNex_UserInsertUpdateDelete(u);
            SollaNor.Common.OperaTips.ShowTipsWithJs(this, "恭喜，资料修改成功！");
        }
    }
}
