/*
 * Admin form that adds, views or edits one recommendation record: a date, three names each with a
 * type, and a count. On first load the "cmd" query value picks the mode. Bind shows either the
 * editable inputs or the read-only labels, and BindData fills both sets from the record whose key
 * is the "id" query value. On submit, btnOk_Click reads the posted values and reformats the date.
 * It refuses a second record for the same date when adding, then passes the entity to the facade
 * with an Insert or Update action.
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
    public class Admin_CommGpManager : PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlTableRow idTr;
        protected Label lblID;
        protected Label lblTime;
        protected TextBox tbxTime;
        protected Label lblCommO;
        protected TextBox tbxCommO;
        protected Label lblTypeO;
        protected DropDownList ddlTypeO;
        protected Label lblCommT;
        protected TextBox tbxCommT;
        protected Label lblTypeT;
        protected DropDownList ddlTypeT;
        protected Label lblCommS;
        protected TextBox tbxCommS;
        protected Label lblTypeS;
        protected DropDownList ddlTypeS;
        protected Label lblCount;
        protected TextBox tbxCount;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
        /// <summary>
        /// Read from the query string once, when the page object is built, so page load and the
        /// submit handler work on the same record key.
        /// </summary>
        int id = qsRequest.GetInt("id", false);
        /// <summary>
        /// Lowercased here, so the switches match "edit", "look" and "add" whatever their case in
        /// the URL; any other value leaves the page in its markup state.
        /// </summary>
        string cmd = qsRequest.GetString("cmd").ToLower();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The admin check runs on every request, postbacks included, before any data is bound.
            if (!IsAdmin)
            { OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true,true); }     
            // Visibility and field values are set up only on the first request; on a postback,
            // view state carries them.
            if (!IsPostBack)
            {
                Bind();
            }
        }
        void Bind()
        {
            switch (cmd.ToLower())
            {
                case "edit":
                    // Edit shows only the inputs, while look shows only the labels and also
                    // disables the OK button.
                    HideLabels();
                    BindData();
                    break;
                case "look":
                    HideInputs();
                    BindData();
                    break;
                case "add":
                    // A new record has no key to show yet, so the ID row is hidden and the date
                    // box starts at today's date, in the server culture's short date format.
                    idTr.Visible = false;
                    tbxTime.Text = System.DateTime.Now.ToShortDateString();
                    HideLabels();
                    break;
            }
        }
        void BindData()
        {
            // Each value goes to both the label and the input, so whichever set Bind left visible
            // shows it.
            WeldeNex_CommendGpEntity model = BusinessFacadeFrameWork.WeldeNex_CommendGpDisp(id);
            lblID.Text = id.ToString();
            lblTime.Text = tbxTime.Text = model.C_Time;
            lblCommO.Text = tbxCommO.Text = model.C_GpNameO;
            lblCommS.Text = tbxCommS.Text = model.C_GpNameS;
            lblCommT.Text = tbxCommT.Text = model.C_GpNameT;
            lblCount.Text = tbxCount.Text = model.C_Count.ToString();
            // The label shows the raw stored type value, which is the same value that gets
            // selected in the drop-down.
            lblTypeO.Text = ddlTypeO.SelectedValue = model.C_TypeO;
            lblTypeS.Text = ddlTypeS.SelectedValue = model.C_TypeS;
            lblTypeT.Text = ddlTypeT.SelectedValue = model.C_TypeT;
        }
        void HideInputs()
        {
            tbxTime.Visible = tbxCommO.Visible = tbxCommT.Visible = tbxCommS.Visible
                = tbxCount.Visible = ddlTypeO.Visible = ddlTypeS.Visible = ddlTypeT.Visible = false;
            btnOk.Enabled = false;
        }
        void HideLabels()
        {
            lblTime.Visible = lblCommO.Visible = lblCommT.Visible = lblCommS.Visible
                = lblCount.Visible =lblTypeO.Visible = lblTypeS.Visible = lblTypeT.Visible = false;
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The stored record is loaded first, so any entity fields this form does not post keep
            // their stored values when it is saved.
            WeldeNex_CommendGpEntity model = BusinessFacadeFrameWork.WeldeNex_CommendGpDisp(id);
            model.CommendGpID = id;
            // Values are read from the posted form by each control's UniqueID, not from the
            // controls' Text properties.
            model.C_Time =qsRequest.GetString(tbxTime.UniqueID);
            model.C_GpNameO = qsRequest.GetString(tbxCommO.UniqueID);
            model.C_GpNameS = qsRequest.GetString(tbxCommS.UniqueID);
            model.C_GpNameT = qsRequest.GetString(tbxCommT.UniqueID);
            model.C_TypeO = qsRequest.GetString(ddlTypeO.UniqueID);
            model.C_TypeS = qsRequest.GetString(ddlTypeS.UniqueID);
            model.C_TypeT = qsRequest.GetString(ddlTypeT.UniqueID);
            model.C_Count = qsRequest.GetString(tbxCount.UniqueID);
            // An empty date raises a tip that points back to this same URL.
            if (model.C_Time.Length <= 0)
            {
                OperaTips.ShowTips("抱歉，推荐股票日期不能为空！", qsRequest.GetRawUrl(), false, true,false);
            }
            else
            {
                // Stored as a two-digit month and day followed by the 月 and 日 characters, with no
                // year. The duplicate check below therefore compares month and day only.
                model.C_Time = Convert.ToDateTime(model.C_Time).ToString("MM月dd日");
            }
            switch (cmd.ToLower())
            {
                case "add":
                    // When adding, an existing record with the same formatted date sends the user
                    // back to the list, and the method returns without saving.
                    if (BusinessFacadeFrameWork.WeldeNex_CommendGpDispByDate(model.C_Time)!=null)
                    {
                        OperaTips.ShowTips("已经存在此日期的推荐股票，每天都只能推荐一次！", "Admin_CommGp.Aspx", false, true, false);
                        return;
                    }
                     // The action string tells the shared insert/update/delete facade method which
                     // operation to run.
                     model.DataTable_Action_ = "Insert";
                    break;
                case "edit":
                     model.DataTable_Action_ = "Update";
                    break;
            }
                     // The entity is saved in a single call, and a success tip then sends the user
                     // to the list page.
                     BusinessFacadeFrameWork.WeldeNex_CommendGpInsertUpdateDelete(model);
                     OperaTips.ShowTips("恭喜操作完成！", "Admin_CommGp.Aspx", true, true,false);
        }
    }
}
