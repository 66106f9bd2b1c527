/*
 * Admin page that deletes stored data in bulk through one batch-operation object. btnUpdate_Click
 * walks the checked items of cbxClearData and deletes news or member rows older than the number of
 * days typed into tbxDays. Button1_Click walks cbxClearGp and issues a delete on one of four
 * stock-related tables, setting no date filter. Each call appends a line to the matching literal,
 * so several selections report together.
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
using Wuqi.Webdiyer;

namespace SollaNor.Web.Admin
{
    public partial class Admin_Clear : PageBaseClass
    {
        #region "事件处理"
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false,true, true);
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Raw posted text of the days box, read by the control's UniqueID.
            string days=qsRequest.GetString(this.tbxDays.UniqueID);
            double forDay=0;
            // TryParse accepts fractional values, so typing 1.5 moves the cutoff back thirty-six
            // hours.
            if(!double.TryParse(days,out forDay))
            {
                OperaTips.ShowTips("请填写要清除几天前的数据!",Request.RawUrl, false, true, false);
            }

            // One object is reused for every checked item; each case sets the table, operation and
            // filter again before its call.
            SollaNor.Common.DbBatchOperateQp dbBatch = new DbBatchOperateQp();
            for (int i = 0; i < cbxClearData.Items.Count; i++)
            {
                if (cbxClearData.Items[i].Selected==true)
                {
                    switch (cbxClearData.Items[i].Value)
                    {
                        case "1"://新闻
                            dbBatch.TableName = "weldenex_new";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            // AddDays with the negated count moves the cutoff back, so typing 30
                            // matches rows dated before now minus 30 days. The DateTime is
                            // concatenated in its default, culture-formatted string form inside
                            // single quotes.
                            dbBatch.Where = " WeldeNex_New.N_DateTime<'" + DateTime.Now.AddDays(-forDay) + "'";
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                             // += keeps earlier messages, so each cleared table gets its own line.
                             ltTip.Text += "新闻数据清理成功<br>";
                            break;
                        case "2"://会员
                            dbBatch.TableName = "weldenex_user";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            // Here the date is wrapped in # marks, the date-literal delimiter of
                            // Access (Jet) SQL, instead of quotes.
                            dbBatch.Where = " WeldeNex_User.U_JoinTime<#" + DateTime.Now.AddDays(-forDay) + "#";
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                            ltTip.Text += "会员数据清理成功<br>";
                            break;
                    }
                }
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // A fresh object whose Where is never assigned, so unlike the dated cleanup these
            // calls carry no filter from this code.
            SollaNor.Common.DbBatchOperateQp dbBatch = new DbBatchOperateQp();
            for (int i = 0; i < cbxClearGp.Items.Count; i++)
            {
                if (cbxClearGp.Items[i].Selected == true)
                {
                    switch (cbxClearGp.Items[i].Value)
                    {
                        // Values 1 to 4 map to the four tables; any other checked value falls
                        // through and is skipped.
                        case "1":
                            dbBatch.TableName = "WeldeNex_ValidateGp";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                            ltmsg.Text += "验证股票数据清空成功<br>";
                            break;
                        case "2":
                            dbBatch.TableName = "WeldeNex_CommendGp";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                            ltmsg.Text += "专家推荐数据清空成功<br>";
                            break;
                        case "3":
                            dbBatch.TableName = "WeldeNex_History";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                            ltmsg.Text += "历史战绩数据清空成功<br>";
                            break;
                        case "4":
                            dbBatch.TableName = "WeldeNex_Actual";
                            dbBatch.DbOperateName = DbOperaType.Delete.ToString();
                            BusinessFacadeFrameWork.batchDbOperate(dbBatch);
                            ltmsg.Text += "会员实战数据清空成功<br>";
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
