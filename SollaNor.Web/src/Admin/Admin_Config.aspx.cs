/*
 * Shows and edits the site settings kept in the XML file at ~/xml/web.config, which Common.Config
 * deserializes into a WeldeNex_Config object. On the first request the template list is bound into
 * ddlTemp. The cmd query value then picks edit mode (text boxes) or view mode (labels), and every
 * field is filled from the file. Saving reads the file again, overwrites its fields with the
 * posted values and writes it back. It then marks as open the one row of the WeldeNex_Templets
 * table whose T_Path equals the chosen template.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web.Admin
{
    public partial class Admin_Config : PageBaseClass
    {
        /// <summary>
        /// Lower-cased query value cmd. Only "edit" shows the input row; any other value, empty
        /// included, falls to view mode in Bind.
        /// </summary>
        private String cmd = qsRequest.GetString("cmd").ToLower();

        protected void Page_Load(object sender, EventArgs e)
        {
            //检查登录
            if (!IsAdmin)
            {
                // Visitors not logged in as admin get a notice that points them to the login page.
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }

            if (!IsPostBack)
            {
                // BindTempList must run before Bind. BindData selects the saved template among the
                // ddlTemp items and falls back to the placeholder at index 0 that BindTempList
                // inserts.
                BindTempList();
                Bind();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void Bind()
        {
            // "edit" hides the labels and the view row. "look" and every other value hide the edit
            // row and the inputs, so the page is read-only by default.
            switch (cmd.ToLower())
            {
                case "edit":
                    HideLabels();
                    lookTr.Visible = false;
                    break;
                case "look":
                    editTr.Visible = false;
                    HideInputs();
                    break;
                default:
                    editTr.Visible = false;
                    HideInputs();
                    break;
            }

            BindData();
        }
        
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindData()
        {
            // Labels and inputs are both filled in every mode; the mode only decides which of them
            // are visible.
            WeldeNex_Config config = SollaNor.Common.Config.Deserialize(Server.MapPath("~/xml/web.config")); ;

            lblName.Text = tbxName.Text = config.SiteName;
            lblUrl.Text = tbxUrl.Text = config.SiteUrl;
            lblComponName.Text = tbxComponName.Text = config.CompanyName;
            lblKeyWord.Text = tbxKeyWord.Text = config.keyWords;
            lblDesc.Text = tbxDesc.Text = config.Description;
            tbxInfo.Text = config.RegInfo;
            // The label shows RegInfo shortened by Input.GetSubString with a limit of 200 and
            // "...." appended, while the text box keeps the full value.
            lblRegInfo.Text = Input.GetSubString(config.RegInfo, 200, "....");
            lblNotice.Text = tbxNotice.Text = config.Notice;
            // A Templets that is no listed T_Path shows as the empty placeholder.
            ListItem temp = ddlTemp.Items.FindByValue(config.Templets) ?? ddlTemp.Items[0];
            ddlTemp.SelectedValue = temp.Value;
            lblTemp.Text = temp.Text;
            // The agreement and user message pass through Input.FilterHTML before the 200 limit is
            // applied, so the labels get the filtered text; fckxy and tbxUserMsg still get the raw
            // value.
            lblXy.Text = Input.GetSubString(Input.FilterHTML(config.Regxy), 200, ".....");
            fckxy.Value = config.Regxy;
            lblUserMsg.Text = Input.GetSubString(Input.FilterHTML(config.UserMessage), 200, ".....");
            tbxUserMsg.Text = config.UserMessage;
            lblPackName.Text = tbxPackName.Text = config.PackName;
        }

        /// <summary>
        /// 隐藏输入框
        /// </summary>
        private void HideInputs()
        {
            tbxName.Visible = tbxUrl.Visible = tbxComponName.Visible = tbxKeyWord.Visible =
                tbxDesc.Visible = tbxInfo.Visible = tbxNotice.Visible = ddlTemp.Visible = fckxy.Visible = tbxUserMsg.Visible = tbxPackName.Visible = false;
        }

        /// <summary>
        /// 隐藏显示栏
        /// </summary>
        private void HideLabels()
        {
            lblXy.Visible = lblName.Visible = lblUrl.Visible = lblComponName.Visible = lblKeyWord.Visible
                = lblDesc.Visible = lblRegInfo.Visible = lblNotice.Visible = lblTemp.Visible = lblUserMsg.Visible = lblPackName.Visible = false;
        }

        /// <summary>
        /// 绑定模板列表
        /// </summary>
        private void BindTempList()
        {

            int total = 0;
            ddlTemp.DataSource = BusinessFacadeFrameWork.WeldeNex_TempletsList(new QueryParam(), out total);
            ddlTemp.DataTextField = "T_Name";
            ddlTemp.DataValueField = "T_Path";
            ddlTemp.DataBind();
            // The placeholder with value "" is inserted after DataBind so it sits at index 0.
            // Saving with it selected stores an empty Templets.
            ddlTemp.Items.Insert(0, new ListItem("未选择模板", ""));
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The file is read again rather than kept from the first request, so fields not set
            // below keep their stored values when the file is written back.
            WeldeNex_Config config = Common.Config.Deserialize(Server.MapPath("~/xml/web.config"));
            // Each value is read from the request under the control's UniqueID. fckxy is the
            // exception and is read through its Value property.
            config.SiteName = Common.qsRequest.GetString(tbxName.UniqueID);
            config.SiteUrl = qsRequest.GetString(tbxUrl.UniqueID);
            config.CompanyName = qsRequest.GetString(tbxComponName.UniqueID);
            config.keyWords = qsRequest.GetString(tbxKeyWord.UniqueID);
            config.Description = qsRequest.GetString(tbxDesc.UniqueID);
            config.RegInfo = qsRequest.GetString(tbxInfo.UniqueID);
            config.Notice = qsRequest.GetString(tbxNotice.UniqueID);
            config.Templets = qsRequest.GetString(ddlTemp.UniqueID);
            config.Regxy = fckxy.Value;
            config.UserMessage = qsRequest.GetString(tbxUserMsg.UniqueID);
            config.PackName = qsRequest.GetString(tbxPackName.UniqueID);

            // The file is written before the database update, so the config already names the new
            // template if one of the updates below throws.
            Common.Config.Serialize(config, Server.MapPath("~/xml/web.config"));

            #region 更新模板的状态
            // Two updates use one DbBatchOperateQp. The first clears T_IsOpen on every open
            // template and the second sets it on the chosen one; swapping them would leave no
            // template open.
            DbBatchOperateQp bop = new DbBatchOperateQp();
            bop.TableName = "WeldeNex_Templets";
            bop.DbOperateName = "Update";
            bop.UpdateSQL = " T_IsOpen=False";
            bop.Where = " T_IsOpen=True";
            BusinessFacadeFrameWork.batchDbOperate(bop);

            bop.UpdateSQL = " T_IsOpen=True";
            // Single quotes are doubled for the SQL literal, e.g. a'b becomes a''b. TableName and
            // DbOperateName carry over from the first call. With the placeholder selected the
            // condition is T_Path=''.
            bop.Where = " T_Path='" + (config.Templets ?? string.Empty).Replace("'", "''") + "'";
            BusinessFacadeFrameWork.batchDbOperate(bop);
            #endregion
            // The page is then reloaded in look mode, so the saved values appear as labels.
            OperaTips.ShowTips("恭喜，更新配置信息成功！", "Admin_Config.Aspx?Cmd=look", true, true, false);
        }
    }
}
