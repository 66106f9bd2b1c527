/*
 * Admin form for a single actual-trade record with three modes, chosen by the cmd query value:
 * add, edit and look. On first load, Bind picks whether the labels or the matching text boxes are
 * hidden. For edit and look, BindData fills both from the record loaded by id. On submit,
 * btnOk_Click reloads that record and overwrites its fields from the posted form. It then tags the
 * record Insert or Update from cmd, reformats the buy date, passes it to the shared
 * insert/update/delete call and sends the user back to the list page.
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
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web.Admin
{
    public partial class Admin_ActualManager : PageBaseClass
    {
        #region "变量定义"
        /// <summary>
        /// Read from the query string when the page object is built, so id and cmd stay fixed for
        /// the whole request, postbacks included.
        /// </summary>
        int id = qsRequest.GetInt("id", false);
        /// <summary>
        /// Lowercased once here, which lets the switch in btnOk_Click compare directly against
        /// lowercase literals.
        /// </summary>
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
        /// 父页面绑定判断;
        /// </summary>
        private void Bind()
        {
            // A missing or unknown cmd matches no case, so every label and input stays visible and
            // no record is loaded.
            switch (cmd.ToLower())
            {
                case "edit":
                    {
                        HideLabels();
                        // Edit hides the labels so only the text boxes show, while look does the
                        // reverse; both need the stored values.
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
                        // Add has no record yet, so the ID row is hidden and only the empty inputs
                        // remain.
                        idTr.Visible = false;
                        HideLabels();
                        break;
                    }
            }
        }
        /// <summary>
        ///  绑定数据;
        /// </summary>
        private void BindData()
        {
            WeldeNex_ActualEntity entity =BusinessFacadeFrameWork.WeldeNex_ActualDisp(id);
            this.lblID.Text = id.ToString();
            // Each line fills both the read-only label and its text box, so one method serves edit
            // and look mode.
            this.lblBuyTime.Text = this.tbxBuyTime.Text = entity.A_BuyTime;
            this.lblName.Text = this.tbxName.Text = entity.A_GpName;
            this.lblCode.Text = this.tbxCode.Text = entity.A_GpCode;
            this.lblCount.Text = this.tbxCount.Text = entity.A_CountDay;
            this.lblProfit.Text = this.tbxProfit.Text = entity.A_Profit;
        }
        /// <summary>
        /// 隐藏输入框;
        /// </summary>
        private void HideInputs()
        {
            this.tbxBuyTime.Visible = this.tbxName.Visible = this.tbxCount.Visible = this.tbxCode.Visible= this.tbxProfit.Visible = false;
            // Disabling the button stops look mode from posting a save.
            this.btnOk.Enabled = false;
        }
        /// <summary>
        /// /// 隐藏输Label;
        /// </summary>
        private void HideLabels()
        {
            lblBuyTime.Visible =lblName.Visible = lblCode.Visible = lblCount.Visible = lblProfit.Visible = false;
        }
        #endregion
        #region "Web 窗体设计器生成的代码"
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Starts from the stored record, so any field not on this form keeps its saved value
            // in the update.
            WeldeNex_ActualEntity model = BusinessFacadeFrameWork.WeldeNex_ActualDisp(id);
            model.ActualID = id;
            // Values come from the posted form, keyed by each control's UniqueID, which is the
            // name the browser submits the field under.
            model.A_Profit = qsRequest.GetString(this.tbxProfit.UniqueID);
            model.A_GpName = qsRequest.GetString(this.tbxName.UniqueID);
            model.A_GpCode = qsRequest.GetString(this.tbxCode.UniqueID);
            model.A_CountDay = qsRequest.GetString(this.tbxCount.UniqueID);
            model.A_BuyTime = qsRequest.GetString(this.tbxBuyTime.UniqueID);
            // For any cmd other than add or edit, the action stays whatever the loaded record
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

            //非空效验
            if (model.A_BuyTime.Length <= 0)
            {
                OperaTips.ShowTips("抱歉，介入日期不能为空！", qsRequest.GetRawUrl(), false, true, false);
            }
            else
            {
                // Convert.ToDateTime throws FormatException on text it cannot parse. A parsed date
                // keeps only month and day, two digits each followed by 月 and 日, and the year is
                // dropped.
                model.A_BuyTime = Convert.ToDateTime(model.A_BuyTime).ToString("MM月dd日");
            }

            BusinessFacadeFrameWork.WeldeNex_ActualInsertUpdateDelete(model);
            OperaTips.ShowTips("恭喜操作完成！", "Admin_Actual.aspx", true, true, false);
        }
        #endregion
    }
}
