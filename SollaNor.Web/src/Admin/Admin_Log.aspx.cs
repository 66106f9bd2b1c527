/*
 * Lists the admin log a page at a time, joined to each entry's admin user name. Page_Load sends a
 * login tip to non-admins and binds on the first request, and the pager's PageChanged event
 * rebinds through the same BindData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.DALFactory;
using SollaNor.Common;
using SollaNor.Model;


namespace SollaNor.Web.Admin
{
    public partial class Admin_Log : SollaNor.Common.PageBaseClass
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //检查登录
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
            QueryParam queryParam = new QueryParam();
            // An inner join, so entries whose L_Aid has no admin row are not listed.
            queryParam.TableName = " (WeldeNex_Log INNER JOIN WeldeNex_Admin ON WeldeNex_Log.L_Aid = WeldeNex_Admin.AdminID) ";
            // The pager's current index and page size are passed to the query, so only the current
            // page of rows is fetched.
            queryParam.PageIndex = Pager.CurrentPageIndex;
            queryParam.PageSize = Pager.PageSize;
            queryParam.ReturnFields = "WeldeNex_Admin.A_UserName, WeldeNex_Log.*";
            queryParam.Orderfld = "LogID";
            // Ordered by LogID with OrderType 1, unlike the category list, which uses 0.
            queryParam.OrderType = 1;
            int total = 0;
            gv.DataSource = BusinessFacadeFrameWork.GetViewList(queryParam, out total);
            gv.DataKeyNames = new string[] { "LogID" };
            gv.DataBind();
            // The count comes back through the out parameter, which lets the pager work out how
            // many pages there are.
            Pager.RecordCount = total;
        }

        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
