/*
 * Admin page listing users in a paged grid, joined with their user type, and letting the admin
 * delete a row. BindData builds the query on every first load, page change and delete.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SollaNor.DALFactory;
using SollaNor.Common;
using SollaNor.Model;
using Wuqi.Webdiyer;
namespace SollaNor.Web.Admin
{
    public class Admin_User : PageBaseClass
    {
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            { OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！","Admin_Login.Aspx",false,true,true); }     
            if (!IsPostBack)
            {
                BindData();
            }
        }
         void BindData()
        {
             QueryParam qp = new QueryParam();
             // Inner join on the type ID, so each row carries its type name. A user whose type ID
             // has no match in the type table does not appear.
             qp.TableName = "(WeldeNex_User INNER JOIN WeldeNex_UserType ON WeldeNex_User.U_UserTypeID = WeldeNex_UserType.UserTypeID)";
             qp.ReturnFields="WeldeNex_UserType.U_TypeName, WeldeNex_User.UserID, WeldeNex_User.U_UserName, WeldeNex_User.U_Money, WeldeNex_User.U_JoinTime, WeldeNex_User.U_State, WeldeNex_User.U_TrueName, WeldeNex_User.U_Tel";
             qp.PageIndex = Pager.CurrentPageIndex;
             qp.PageSize =Pager.PageSize;
             // This page sorts by user ID with OrderType 1, while the template list uses 0.
             qp.Orderfld = "WeldeNex_User.UserID";
             qp.OrderType = 1;
             int total;
            gv.DataSource=BusinessFacadeFrameWork.GetViewList(qp,out total);
            // The key field lets gv_RowDeleting read UserID from the clicked row's index.
            gv.DataKeyNames = new string[] { "UserID" };
            gv.DataBind();
            this.Pager.RecordCount = total;
        }
        #region ui
        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id = int.Parse(this.gv.DataKeys[e.RowIndex].Value.ToString());
            // The delete needs only the key, so a new entity holding just UserID and the Delete
            // action is passed to the facade.
            WeldeNex_UserEntity model = new WeldeNex_UserEntity();
            model.UserID =id;
            model.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_UserInsertUpdateDelete(model);
            BindData();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            // Rebinding with the pager's new CurrentPageIndex fetches that page's rows.
            BindData();
        }
        #endregion
    }
}
