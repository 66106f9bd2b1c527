/*
 * Adds, edits and shows one WeldeNex_History record, chosen by the id query value, with cmd
 * selecting add, edit or look mode. BindData loads the row and puts each field in both a label and
 * an input, and Bind hides one set depending on the mode. The date is stored as a yyMMdd string
 * but is shown and entered as an ordinary date.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;
using System.Data;

namespace SollaNor.Web.Admin
{
    public partial class Admin_HistoryManager : SollaNor.Common.PageBaseClass
    {
        private int id = qsRequest.GetInt("id", false);

        private String cmd = qsRequest.GetString("cmd").ToLower();

        protected void Page_Load(object sender, EventArgs e)
        {
            //检查登录
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }

            if (!IsPostBack)
            {
                Bind();
            }
        }


        /// <summary>
        /// 绑定
        /// </summary>
        private void Bind()
        {
            switch (cmd)
            {
                case "add":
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
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            WeldeNex_HistoryEntity entity = BusinessFacadeFrameWork.WeldeNex_HistoryDisp(id);

            lblID.Text = id.ToString();
            // H_Time is stored as yyMMdd: "240315" parses to 15 March 2024 and is shown in the
            // server culture's short date format. A value in any other form makes ParseExact
            // throw.
            lblBuyTime.Text = tbxBuyTime.Text = DateTime.ParseExact(entity.H_Time, "yyMMdd", null).ToShortDateString();
            lblName.Text = tbxName.Text = entity.H_GpName;
            lblCode.Text = tbxCode.Text = entity.H_GpCode;
            // Setting ddlType.Text selects the list item whose value equals H_Type.
            lblType.Text = ddlType.Text = entity.H_Type;
            lblProfit.Text = tbxProfit.Text = entity.H_Goup;
        }

        /// <summary>
        /// 隐藏输入框
        /// </summary>
        private void HideInputs()
        {
            tbxBuyTime.Visible = tbxName.Visible = ddlType.Visible = tbxCode.Visible = tbxProfit.Visible = false;
            btnOk.Enabled = false;
        }

        /// <summary>
        /// 隐藏数据
        /// </summary>
        private void HideLabels()
        {
            lblBuyTime.Visible = lblName.Visible = lblCode.Visible = lblType.Visible = lblProfit.Visible = false;
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The row is loaded even for add, and its fields are then overwritten from the form.
            // The action set below decides between insert and update.
            WeldeNex_HistoryEntity entity = BusinessFacadeFrameWork.WeldeNex_HistoryDisp(id);
            entity.HistoryID = id;
            entity.H_Goup = qsRequest.GetString(tbxProfit.UniqueID);
            entity.H_GpName = qsRequest.GetString(tbxName.UniqueID);
            entity.H_GpCode = qsRequest.GetString(tbxCode.UniqueID);
            entity.H_Type = qsRequest.GetString(ddlType.UniqueID);
            string buytime = qsRequest.GetString(tbxBuyTime.UniqueID);
            switch (cmd)
            {
                case "add":
                    entity.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                    entity.DataTable_Action_ = "Update";
                    break;
            }
            // An empty date shows a tip. Otherwise Convert.ToDateTime parses the posted date with
            // the current culture, and it is stored as yyMMdd, e.g. 2024-03-15 becomes "240315".
            if (buytime.Length <= 0)
            {
                OperaTips.ShowTips("抱歉，日期不能为空！", Common.qsRequest.GetRawUrl(), false, true, false);
            }
            else
            {
                entity.H_Time = Convert.ToDateTime(buytime).ToString("yyMMdd");
            }

            BusinessFacadeFrameWork.WeldeNex_HistoryInsertUpdateDelete(entity);

            OperaTips.ShowTips("恭喜操作完成！", "Admin_History.aspx", true, true, false);
        }

        

    }
}
