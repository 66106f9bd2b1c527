/*
 * Admin list of actual-trade records with paging and row delete. BindData pulls one page of
 * WeldeNex_Actual ordered by ActualId, binds the grid keyed by ActualId and sets the pager's
 * total. Paging and delete both rebind through it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

public partial class Admin_Actual : PageBaseClass
{

    #region "自定义事件"
    /// <summary>
    /// 绑定列表数据;
    /// </summary>
    private void BindData()
    {
        SollaNor.Common.QueryParam Query = new QueryParam();
        Query.TableName = "WeldeNex_Actual";
        Query.ReturnFields = "*";
        Query.PageIndex = Pager.CurrentPageIndex;
        Query.PageSize = Pager.PageSize;
        // This where clause is always true, so no rows are filtered out.
        Query.Where = " 1=1 ";
        Query.Orderfld = "ActualId";
        Query.OrderType = 1;
        int records = 0;
        gv.DataSource =BusinessFacadeFrameWork.GetViewList(Query, out records);
        // Set before DataBind so that DataKeys carries each row's ActualId for gv_RowDeleting.
        gv.DataKeyNames = new string[] { "ActualId" };
        gv.DataBind();

        // The total across all pages, which the pager needs to show its page count.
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
            OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
        }
        if (!IsPostBack)
        {
            BindData();
        }

    }

    protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
        //===删除=============
        WeldeNex_ActualEntity entity = new WeldeNex_ActualEntity();
        entity.ActualID = Id;
        // Only the key and the Delete action are set on the new entity before it is passed to the
        // shared save call.
        entity.DataTable_Action_ = "Delete";
        BusinessFacadeFrameWork.WeldeNex_ActualInsertUpdateDelete(entity);
        // Rebinding redraws the current page without the removed row.
        BindData();

    }
    /// <summary>
    ///  分页切换;
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        BindData();
    }


    #endregion
}
