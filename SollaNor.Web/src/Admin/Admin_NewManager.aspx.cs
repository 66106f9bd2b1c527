/*
 * Admin page that adds, edits or shows one article, chosen by the cmd and id query values. On
 * first load it fills the type drop-down list, then Bind shows either the inputs or the read-only
 * labels. For edit and look, BindData copies the stored article into both sets. On postback,
 * btnOk_Click loads the article, copies the posted title, content, source, hits and type into it,
 * and stamps the date for add. It then marks the article Insert or Update and saves it, after
 * checking that the content is not empty.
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

namespace SollaNor.Web.Admin
{
    public partial class Admin_NewManager : PageBaseClass
    {
        //************************************************
        //     FileName:  Admin_NewManager.cs
        //     Version :1.0 -
        //     Date:        2012年8月22日
        //     Description: 系统平台，文章管理页面
        //************************************************
        private int id = qsRequest.GetInt("id", false);
        /// <summary>
        /// Set from the request when the page object is built, so Bind and btnOk_Click see the same
        /// cmd and id.
        /// </summary>
        private string cmd = qsRequest.GetString("cmd").ToLower();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                SollaNor.Common.OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }
            if (!IsPostBack)
            {
                // The type list must be bound before Bind, because BindData selects ddlType by the
                // article's type ID and reads the text of the selected item.
                BindNewType();
                Bind();
            }
        }
        private void Bind()
        {
            switch (cmd.ToLower())
            {
                case "add":
                    idTr.Visible = false;
                    // For add, the time label shows today's short date, and the source box is
                    // prefilled with the configured site name.
                    lblTime.Text = DateTime.Now.ToShortDateString();
                    tbxSource.Text = WebConfig.SiteName;
                    HideLabels();
                    break;
                case "edit":
                    HideLabels();
                    BindData();
                    break;
                case "look":
                    HideInputs();
                    BindData();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// SelectedValue below must match an item that BindNewType loaded, because lblType copies
        /// that item's text for the read-only view.
        /// </summary>
        private void BindData() {
            WeldeNex_NewEntity Entity = BusinessFacadeFrameWork.WeldeNex_NewDisp(id);
            lblID.Text = Entity.NewID.ToString();
            lblTitle.Text=tbxTitle.Text = Entity.N_Title;
            fckInfo.Value = Entity.N_Content;
            lblSource.Text = tbxSource.Text = Entity.N_Source;
            lblTime.Text = Entity.N_DateTime.ToString();
            lblHits.Text = tbxHits.Text = Entity.N_Hits.ToString();
            ddlType.SelectedValue=Entity.N_NewTypeID.ToString();
            lblType.Text=ddlType.SelectedItem.Text;
        }
        private void HideInputs()
        {
            tbxTitle.Visible = tbxSource.Visible = tbxHits.Visible=ddlType.Visible=false;
            btnOk.Enabled = false;
        }
        private void HideLabels()
        {
            lblTitle.Visible = lblSource.Visible = lblHits.Visible=lblType.Visible=false;
        }
        /// <summary>
        /// 绑定类型
        /// </summary>
        private void BindNewType()
        {
            // The list call is given an empty QueryParam and reports the row count through this
            // out variable.
            int rowsCount = 0;
            QueryParam q = new QueryParam();
            ddlType.DataSource = BusinessFacadeFrameWork.WeldeNex_NewTypeList(q, out rowsCount);
            // Each item shows T_Title and posts back NewTypeID, so the selected value is the type
            // ID stored on the article.
            ddlType.DataTextField = "T_Title";
            ddlType.DataValueField = "NewTypeID";
            ddlType.DataBind();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The stored article for id is the base, so fields not assigned here, such as the date
            // on edit, keep their loaded values.
            WeldeNex_NewEntity Entity = BusinessFacadeFrameWork.WeldeNex_NewDisp(id);
            Entity.NewID = id;
            Entity.N_Title = qsRequest.GetString(tbxTitle.UniqueID);
            Entity.N_Content = fckInfo.Value;
            Entity.N_Source = qsRequest.GetString(tbxSource.UniqueID);
            // Hits and type ID are read as integers from the posted values under each control's
            // UniqueID.
            Entity.N_Hits = qsRequest.GetInt(tbxHits.UniqueID);
            Entity.N_NewTypeID = qsRequest.GetInt(ddlType.UniqueID);
            switch (cmd)
            {
                case "add":
                     // Only add sets the date, as today's short date string, and edit keeps the
                     // stored one.
                     Entity.N_DateTime = DateTime.Now.ToShortDateString();
                     Entity.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                     Entity.DataTable_Action_ = "Update";
                    break;
                default:
                    break;
            }
            // Empty editor content is sent to ShowTips with the current raw URL as the target,
            // before the save call.
            if (Entity.N_Content.Length<=0)
            {
                SollaNor.Common.OperaTips.ShowTips("抱歉，文章内容不能为空！",qsRequest.GetRawUrl(), false, true, false);
            }
            BusinessFacadeFrameWork.WeldeNex_NewInsertUpdateDelete(Entity);
            SollaNor.Common.OperaTips.ShowTips("恭喜操作完成！", "Admin_New.Aspx", true, true, false);
        }
    }
}
