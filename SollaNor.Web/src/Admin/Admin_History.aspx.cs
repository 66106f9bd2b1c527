/*
 * Shows WeldeNex_History rows in a paged grid sorted on H_Time and lets an administrator delete
 * them by HistoryID. Page_Load binds only on the first request. After that, each delete and page
 * change calls BindData again, so the grid shows the pager's current page as it now stands in the
 * table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SollaNor.DALFactory;
using SollaNor.Model;
using SollaNor.Common;
using Wuqi.Webdiyer;

namespace SollaNor.Web.Admin
{
    public class Admin_History:PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            QueryParam qp = new QueryParam();
            qp.TableName=" WeldeNex_History ";
            qp.PageIndex = Pager.CurrentPageIndex;
            qp.PageSize = Pager.PageSize;
            qp.Orderfld = "H_Time";
            qp.OrderType = 1;
            int totalRecord = 0;
            gv.DataSource = BusinessFacadeFrameWork.WeldeNex_HistoryList(qp, out totalRecord);
            gv.DataKeyNames=new string[]{"HistoryID"};
            gv.DataBind();
            // Pager.RecordCount must be the full total from the out parameter for the pager to
            // offer every page: 23 rows at a page size of 10 mean 3 pages.
            Pager.RecordCount = totalRecord;
        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // This key exists only because BindData set DataKeyNames to HistoryID before binding.
            int id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_HistoryEntity history=new WeldeNex_HistoryEntity();
            history.HistoryID=id;
            history.DataTable_Action_="Delete";
            BusinessFacadeFrameWork.WeldeNex_HistoryInsertUpdateDelete(history);
            BindData();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
