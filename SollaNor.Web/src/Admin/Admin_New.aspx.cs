/*
 * Admin list of news items, paged with an AspNetPager. BindData queries news joined with its type
 * table, so each row carries the type title as N_TypeName. It then binds the grid and gives the
 * pager the total row count. Page load, page change and row delete all rebind through it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;

namespace SollaNor.Web.Admin
{
    public partial class Admin_New : PageBaseClass
    {
        #region "自定义事件"
        /// <summary>
        /// 绑定列表数据;
        /// </summary>
        private void BindData()
        {
            QueryParam Query = new QueryParam();
            // Because this is an inner join, news whose type ID has no matching type row are left
            // out of the list.
            Query.TableName = " (WeldeNex_New INNER JOIN WeldeNex_NewType ON WeldeNex_New.N_NewTypeID = WeldeNex_NewType.NewTypeID) ";
            Query.ReturnFields = "  WeldeNex_New.*, WeldeNex_NewType.T_Title AS N_TypeName ";
            Query.PageIndex = Pager.CurrentPageIndex;
            Query.PageSize = Pager.PageSize;
            Query.Orderfld = "WeldeNex_New.NewID";
            Query.OrderType = 1;
            int records = 0;
            gv.DataSource = BusinessFacadeFrameWork.GetViewList(Query, out records);

            // DataKeyNames must be set before DataBind so that gv.DataKeys holds each row's NewID
            // when RowDeleting fires.
            gv.DataKeyNames = new string[] { "NewID" };
            gv.DataBind();

            // records comes back as the total across all pages, which the pager uses to work out
            // its page count.
            Pager.RecordCount = records;
        }
        #endregion
        #region "事件处理"
        /// <summary>
        /// 网页加载;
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
                BindData();
            }

        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Reads the key of the clicked row from DataKeys, which was filled by the last bind.
            int Id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            //===删除=============
            WeldeNex_NewEntity entity = new WeldeNex_NewEntity();
            entity.NewID = Id;
            // Only the ID and the Delete action are set on the new entity before it goes to the
            // shared save call.
            entity.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_NewInsertUpdateDelete(entity);
            // Rebinding redraws the list without the removed row, on the pager's current page.
            BindData();

        }
        /// <summary>
        /// 分页切换;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
        #endregion
    }
}
