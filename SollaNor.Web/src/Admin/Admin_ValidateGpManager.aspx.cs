/*
 * Admin page for adding, editing or viewing one ValidateGp record, chosen by the id and cmd query
 * values that are read when the page object is built. On first load, Page_Load fills the title
 * dropdown and calls Bind. Bind uses cmd to hide either the read-only labels or the input
 * controls, and for edit and look it calls BindData to copy the stored entity into both. On
 * submit, btnOk_Click reloads the entity, overwrites its fields with the posted form values,
 * computes the gain when its box is empty, sets the action from cmd and saves.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;

namespace SollaNor.Web.Admin
{
    public class Admin_ValidateGpManager : global::SollaNor.Common.PageBaseClass
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow idTr;
        protected global::System.Web.UI.WebControls.Label lblID;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.DropDownList ddlTitle;
        protected global::System.Web.UI.WebControls.Label lblBuyTime;
        protected global::System.Web.UI.WebControls.TextBox tbxBuyTime;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox tbxName;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox tbxCode;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.DropDownList ddlType;
        protected global::System.Web.UI.WebControls.Label lblBuyMoney;
        protected global::System.Web.UI.WebControls.TextBox tbxBuyMoney;
        protected global::System.Web.UI.WebControls.Label lblSellTime;
        protected global::System.Web.UI.WebControls.TextBox tbxSellTime;
        protected global::System.Web.UI.WebControls.Label lblSellMoney;
        protected global::System.Web.UI.WebControls.TextBox tbxSellMoney;
        protected global::System.Web.UI.WebControls.Label lblGetUp;
        protected global::System.Web.UI.WebControls.TextBox tbxGetUp;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputReset btnRest;
        /// <summary>
        /// Both values are read from the query string in field initializers, so they are fixed
        /// before Page_Load runs and are read again on postback. cmd is lowercased here and matched
        /// against add, edit and look.
        /// </summary>
        int id = qsRequest.GetInt("id",false);
        string cmd = qsRequest.GetString("cmd").ToLower();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Requests where IsAdmin is false are shown a tip that names Admin_Login.Aspx as the
            // target page.
            if (!IsAdmin) OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            int count = 0;
            // The dropdown and form are filled only on the first request. On postback the controls
            // keep their state, so rebinding would overwrite what the user entered.
            if (!IsPostBack)
            {
                var qp = new QueryParam();
                ddlTitle.DataSource = BusinessFacadeFrameWork.WeldeNex_TitleList( qp, out count); 
                ddlTitle.DataTextField = "T_DateTime";
                ddlTitle.DataValueField = "TitleID";
                ddlTitle.DataBind();
                // The extra entry with value 0 is placed first, so a record whose title ID is 0
                // selects it when BindData sets the dropdown.
                ddlTitle.Items.Insert(0, new System.Web.UI.WebControls.ListItem("无", "0"));
                Bind();
            }
        }
        void Bind()
        {
            switch (cmd.ToLower())
            {
                // Add hides the ID row and the labels and leaves the inputs empty, since there is
                // no stored record yet. Any cmd other than the three cases leaves both labels and
                // inputs shown.
                case "add":
                    idTr.Visible = false;
                    HideLabels();
                    break;
                case "edit":
                    HideLabels();
                    BindData();
                    break;
                // Look is read-only: the inputs are hidden, the labels are kept and HideInputs
                // also disables the OK button.
                case "look":
                    HideInputs();
                    BindData();
                    break;
                default:
                    break;
            }
        }
        void BindData()
        {
             WeldeNex_ValidateGpEntity entity=BusinessFacadeFrameWork.WeldeNex_ValidateGpDisp(id);
            lblID.Text = id.ToString();
            // Each value goes to both the label and the input, so whichever set Bind left visible
            // shows it.
            lblBuyTime.Text = tbxBuyTime.Text = entity.V_BuyTime.ToString();
            lblBuyMoney.Text = tbxBuyMoney.Text =entity.V_BuyMoney;
            lblSellTime.Text = tbxSellTime.Text =entity.V_SellTime ;
            lblSellMoney.Text = tbxSellMoney.Text = entity.V_SellMoney;
            lblName.Text = tbxName.Text = entity.V_GpName;
            lblCode.Text = tbxCode.Text = entity.V_GpCode;
            lblType.Text = ddlType.SelectedValue = entity.V_Type;
            ddlTitle.SelectedValue = entity.V_TitleID.ToString();
            // The title label gets its text from get_table_fileds, which is passed WeldeNex_Title,
            // T_Content, TitleID and the entity's title ID as a string.
            lblTitle.Text = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Title", "T_Content", "TitleID", entity.V_TitleID.ToString());
            lblGetUp.Text =tbxGetUp .Text = entity.V_GetUp;
        }
        void HideInputs()
        {
            tbxBuyTime.Visible =
           tbxBuyMoney.Visible =
            tbxSellMoney.Visible =
            tbxSellTime.Visible =
            tbxName.Visible =
            tbxCode.Visible =
            ddlType.Visible = false;
            // Disabling btnOk keeps look mode from posting a save.
            btnOk.Enabled =  ddlTitle.Visible =
            tbxGetUp.Visible=false;
        }
        void HideLabels()
        {
            lblBuyMoney.Visible =
          lblBuyTime.Visible =
          lblSellMoney.Visible =
          lblSellTime.Visible =
          lblName.Visible =
          lblCode.Visible=
          lblType.Visible =lblGetUp.Visible =
           lblTitle.Visible =  false;
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The stored record is fetched first even for add. Every field is then overwritten
            // from the posted form values, keyed by each control's UniqueID.
            WeldeNex_ValidateGpEntity entity = BusinessFacadeFrameWork.WeldeNex_ValidateGpDisp(id);
            entity.ValidateGpID = id ;
            entity.V_BuyTime = qsRequest.GetString(tbxBuyTime.UniqueID);
            entity.V_BuyMoney = qsRequest.GetString(tbxBuyMoney.UniqueID);
            entity.V_SellMoney = qsRequest.GetString(tbxSellMoney.UniqueID);
            entity.V_SellTime = qsRequest.GetString(tbxSellTime.UniqueID);
            entity.V_GpName = qsRequest.GetString(tbxName.UniqueID);
            entity.V_GpCode = qsRequest.GetString(tbxCode.UniqueID);
            entity.V_Type = qsRequest.GetString(ddlType.UniqueID);
            entity.V_TitleID = qsRequest.GetInt(ddlTitle.UniqueID);
            // When the gain box is blank, gain is derived as a percentage. For example, if
            // Input.IsFloat yields 12 for sell and 10 for buy, (12 - 10) / 10 = 0.2, times 100
            // gives 20, formatted as 20.00. The divisor call passes 1 rather than 0 as its second
            // argument. Any exception sets the fixed text 10%.
            if (string.IsNullOrEmpty(tbxGetUp.Text))
            {
                try
                {
                    var gain = (Input.IsFloat(entity.V_SellMoney, 0f) - Input.IsFloat(entity.V_BuyMoney, 0f)) / Input.IsFloat(entity.V_BuyMoney, 1f);
                    entity.V_GetUp = (gain * 100f).ToString("N2");
                }
                catch
                {
                    entity.V_GetUp = "10%";
                }
            }
            else
            {
                    entity.V_GetUp =qsRequest.GetString(tbxGetUp.UniqueID);
            }
           
            // Only add and edit set an action; any other cmd leaves DataTable_Action_ as loaded
            // before the save call.
            switch (cmd)
            {
                case "add":
                    entity.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                    entity.DataTable_Action_ = "Update";
                    break;
                default:
                    break;
            }
            BusinessFacadeFrameWork.WeldeNex_ValidateGpInsertUpdateDelete(entity);
            // After saving, a success tip names Admin_ValidateGp.aspx as the next page.
            OperaTips.ShowTips("恭喜操作完成！", "Admin_ValidateGp.aspx", true, true, false);
        }
    }
}
