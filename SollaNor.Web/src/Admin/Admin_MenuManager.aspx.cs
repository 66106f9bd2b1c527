/*
 * Admin page that adds, edits or shows one menu entry, chosen by the cmd and id query values. On
 * first load, Bind switches on cmd and shows either the editable inputs or the read-only labels.
 * For edit and look, it also fills both sets from the stored entity. On the button's postback,
 * btnOk_Click reloads that entity, copies the posted name and editor HTML into it, marks it Insert
 * or Update according to cmd, and passes it to the shared save call.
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
    public partial class Admin_MenuManager : PageBaseClass
    {
        //************************************************
        //     FileName:  Admin_MenuManager.cs
        //     Version :1.0 -
        //     Date:        2012年8月15日 12:55:24
        //     Description: 菜单页面管理
        //************************************************
        private int id = qsRequest.GetInt("id", false);
        /// <summary>
        /// Both fields are set by initializers from the current request, so each request's page
        /// object has its own id and cmd before Page_Load runs.
        /// </summary>
        private string cmd = qsRequest.GetString("cmd").ToLower();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Callers who are not admins are sent to ShowTips with the login page as the target.
            if (!IsAdmin)
            {
                SollaNor.Common.OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false,true,true);
            }
            // Binding only on the first load keeps stored values from overwriting what the user
            // posted with the button.
            if (!IsPostBack)
            {
                Bind();
            }
        }
        private void Bind()
        {
            switch (cmd.ToLower())
            {
                case "add":
                    // Add hides the ID row, because no stored ID exists yet.
                    idTr.Visible = false;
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
        /// Edit and look both use this, so the name goes into the label and the text box alike, and
        /// whichever one is visible shows it.
        /// </summary>
        private void BindData() {
            WeldeNex_MenuEntity Entity = BusinessFacadeFrameWork.WeldeNex_MenuDisp(id);
            lblID.Text = Entity.MenuID.ToString();
            lblName.Text=tbxName.Text = Entity.M_Name.ToString();
            FckHtml.Value = Entity.M_Html;
        }
        private void HideInputs()
        {
            tbxName.Visible = false;
            btnOk.Enabled = false;
        }
        private void HideLabels()
        {
            lblName.Visible = false;
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The stored entity for id is loaded first and then overwritten field by field, so any
            // field not set below keeps its loaded value.
            WeldeNex_MenuEntity Entity = BusinessFacadeFrameWork.WeldeNex_MenuDisp(id);
            Entity.MenuID = id;
            // This reads the raw posted value under the text box's UniqueID, the name the control
            // posts with, instead of tbxName.Text.
            Entity.M_Name = qsRequest.GetString(tbxName.UniqueID);
            // Each &quot; entity becomes a literal double quote, so editor text such as a
            // href=&quot;x&quot; is stored as a href="x".
            Entity.M_Html = FckHtml.Value.Replace("&quot;", "\"");
            // A cmd other than add or edit leaves DataTable_Action_ as it was loaded before the
            // save call.
            switch (cmd)
            {
                case "add":
                    Entity.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                    Entity.DataTable_Action_ = "Update";
                    break;
                default:
                    break;
            }
            BusinessFacadeFrameWork.WeldeNex_MenuInsertUpdateDelete(Entity);
            SollaNor.Common.OperaTips.ShowTips("恭喜操作完成！", "Admin_Menu.Aspx", true, true, false);
        }
    }
}
