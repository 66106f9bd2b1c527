/*
 * Admin form for one pattern record. Its fields hold a URL, a count, an encoding, a request type,
 * the title, link and content patterns, a date format and a delete-link flag. The page runs in
 * add, edit or look mode from the cmd query value. Bind chooses whether the labels or the inputs
 * are hidden, and BindData fills both from the record loaded by id. btnOk_Click overwrites the
 * loaded record from the posted form, passes it with an Insert or Update action to the shared save
 * call, then returns to the pattern list.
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

namespace SollaNor.Web.Admin
{
    public partial class Admin_PtManager : PageBaseClass
    {
        #region "自定义变量"
        /// <summary>
        /// Set when the page object is built, so every postback sees the same id and cmd.
        /// </summary>
        int id = qsRequest.GetInt("id", false);
        string cmd = qsRequest.GetString("cmd").ToLower();
        #endregion
        #region "自定义函数"

        /// <summary>
        ///     网页加载;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true,true);
            }
            if (!IsPostBack)
            {
                Bind();
            }
        }
        /// <summary>
        /// 页面绑定判断;
        /// </summary>
        private void Bind()
        {
            // Any other cmd leaves every control visible and loads nothing.
            switch (cmd.ToLower())
            {
                case "edit":
                    {
                        HideLabels();
                        BindData();
                        break;
                    }
                case "look":
                    {
                        HideInputs();
                        BindData();
                        break;
                    }
                case "add":
                    {
                        // Add has no record, so the ID row is hidden and only the inputs remain.
                        idTr.Visible = false;
                        HideLabels();
                        break;
                    }
            }
        }
        /// <summary>
        /// 绑定数据;
        /// </summary>
        private void BindData()
        {
            WeldeNex_PatternEntity entity = BusinessFacadeFrameWork.WeldeNex_PatternDisp(id);
            // The ID label shows the key stored on the loaded record, not the query value.
            this.lblID.Text = entity.patternID.ToString();
            this.lblName.Text = this.tbxName.Text = entity.P_Name;
            this.lblUrl.Text = this.tbxUrl.Text = entity.P_Url;
            this.lblCount.Text = this.tbxCount.Text =entity.P_Count.ToString();
            this.lblCode.Text = this.tbxCode.Text = entity.P_Encode;
            // Setting SelectedValue to a value that is missing from ddlType's items throws, so
            // P_ReqType must match one of the list's values.
            this.lblType.Text = this.ddlType.SelectedValue = entity.P_ReqType;
            this.lblNewContent.Text = this.tbxNewContent.Text = entity.P_Contentpt;
            this.lblNewLink.Text =this.tbxNewLink.Text = entity.P_Linkspt;
            this.lblNewTitle.Text = this.tbxNewTitle.Text = entity.P_Titlept;
            this.lbldateFormat.Text = this.tbxdateFormat.Text =entity.P_DateFormat;
            // The flag shows as 是 or 否 in look mode and selects item 1 or 0 in edit mode;
            // btnOk_Click maps it back the same way.
            this.lblIsDel.Text = entity.P_IsDelLink ? "是" : "否";
            this.ddlIsDel.SelectedValue = entity.P_IsDelLink ? "1" : "0";
        }
        /// <summary>
        /// 隐藏输入框;
        /// </summary>
        private void HideInputs()
        {
            // btnOk.Enabled is part of the chained assignment, so look mode also disables saving.
            this.tbxName.Visible = this.tbxUrl.Visible = this.tbxCount.Visible = this.tbxCode.Visible = this.ddlType.Visible = this.tbxNewContent.Visible = this.tbxNewLink.Visible = this.tbxNewTitle.Visible = this.tbxdateFormat.Visible = this.btnOk.Enabled =this.ddlIsDel.Visible= false;
        }
        /// <summary>
        /// /// 隐藏输Label;
        /// </summary>
        private void HideLabels()
        {
            // Hiding the labels leaves the inputs as the only visible fields, which is the layout
            // for edit and add.
            lblName.Visible = lblUrl.Visible = lblCode.Visible = lblCount.Visible = lblType.Visible = lblNewContent.Visible = lblNewLink.Visible = lblNewTitle.Visible = lbldateFormat.Visible =lblIsDel.Visible= false;
        }
        #endregion
        #region "Web 窗体设计器生成的代码"
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Starts from the stored record, so anything not on the form keeps its saved value.
            WeldeNex_PatternEntity model = BusinessFacadeFrameWork.WeldeNex_PatternDisp(id);
            model.patternID = id;
            model.P_Name = qsRequest.GetString(this.tbxName.UniqueID);
            model.P_Url = qsRequest.GetString(this.tbxUrl.UniqueID);
            // Unlike the text fields, the count is read as an integer.
            model.P_Count = qsRequest.GetInt(this.tbxCount.UniqueID);
            model.P_Encode =qsRequest.GetString(this.tbxCode.UniqueID);
            model.P_ReqType = qsRequest.GetString(this.ddlType.UniqueID);
            model.P_Linkspt = qsRequest.GetString(this.tbxNewLink.UniqueID);
            model.P_Titlept = qsRequest.GetString(this.tbxNewTitle.UniqueID);
            model.P_Contentpt=qsRequest.GetString(this.tbxNewContent.UniqueID);
            model.P_DateFormat = qsRequest.GetString(this.tbxdateFormat.UniqueID);
            // Only a posted value of 1 sets the flag; anything else, including a missing field,
            // clears it.
            model.P_IsDelLink =qsRequest.GetString(this.ddlIsDel.UniqueID) == "1";
            // For cmd values other than add and edit, the action stays whatever the loaded record
            // already carries.
            switch (cmd)
            {
                case "add":
                    {
                        model.DataTable_Action_ = DataTableAction.Insert.ToString();
                        break;
                    }
                case "edit":
                    {
                        model.DataTable_Action_ = DataTableAction.Update.ToString();
                        break;
                    }
            }

            BusinessFacadeFrameWork.WeldeNex_PatternInsertUpdateDelete(model);
            // Reached on every submit, after which the user is sent back to Admin_Pattern.Aspx.
            OperaTips.ShowTips("恭喜操作完成！", "Admin_Pattern.Aspx", true, true, false);
        }
        #endregion
    }
}
