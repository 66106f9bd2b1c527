/*
 * Manages administrator accounts in WeldeNex_Admin. A paged grid lists them by AdminID, rows can
 * be edited in place or deleted, and a form adds new accounts with the password stored as an MD5
 * hash. Page_Load checks IsAdmin, then shows a notice and calls Response.End, which ends the
 * request at that point. As a result, Bind and the postback handlers that ASP.NET would run after
 * Page_Load are not reached on any request. Every handler finishes with Bind so the grid shows the
 * stored rows again after a change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;
using Wuqi.Webdiyer;

namespace SollaNor.Web.Admin
{
    public class Admin_Admin:PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected TextBox tbxUser;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbxPwd;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox tbxConPwd;
        protected CompareValidator CompareValidator1;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            OperaTips.ShowTips("演示站点，不提供此功能！",Request.RawUrl,false,false,false);
            Response.End();
            if (!IsPostBack)
            {
                Bind();
            }
        }
        protected void Bind()
        {
            int iRecordCount=0;
            QueryParam qp=new QueryParam();
            qp.PageIndex=Pager.CurrentPageIndex;
            qp.PageSize=Pager.PageSize;
            qp.Orderfld="AdminID";
            qp.OrderType=1;
            gv.DataSource=BusinessFacadeFrameWork.WeldeNex_AdminList(qp,out iRecordCount);
            gv.DataKeyNames = new string[] { "AdminID" };
            gv.DataBind();
            Pager.RecordCount=iRecordCount;

        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The number of admin rows comes back from get_table_fileds as a string and is passed
            // through Input.IsNumeric, with 0 as its second argument, before it is compared with
            // 1. A result of 1 is the case where only one account is left.
            int count = Input.IsNumeric(BusinessFacadeFrameWork.get_table_fileds("WeldeNex_Admin", "count(AdminID)", "1", "1"), 0);
            if (count == 1)
            {
                OperaTips.ShowTips("抱歉，最少要有一个管理员账号！", Request.RawUrl, false, true, false);
            }
            
            int id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_AdminEntity admin=new WeldeNex_AdminEntity();
            admin.AdminID=id;
            admin.DataTable_Action_="Delete";
            BusinessFacadeFrameWork.WeldeNex_AdminInsertUpdateDelete(admin);
            Bind();

        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            Bind();
        }

        protected void gv_RowEditing(object sender, GridViewEditEventArgs e)
        {
            gv.EditIndex = e.NewEditIndex;
            Bind();
        }

        protected void gv_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            string user = ((TextBox)gv.Rows[e.RowIndex].FindControl("tbxUser")).Text;
            string pwd = ((TextBox)gv.Rows[e.RowIndex].FindControl("tbxPwd")).Text;
            if (user.Length <= 0)
                OperaTips.ShowTips("抱歉，账号不能为空！", qsRequest.GetRawUrl(), false, true, false);
            if (pwd.Length <= 0)
                OperaTips.ShowTips("抱歉，密码不能为空！", Request.RawUrl, false, true, false);

            // The existing entity is loaded first, so the update is sent with the record's other
            // fields as they were loaded and only the name and password replaced.
            WeldeNex_AdminEntity admin=BusinessFacadeFrameWork.WeldeNex_AdminDisp(id);
            admin.AdminID=id;
            admin.A_UserName=user;
            // The entered text is hashed only when it differs from the stored A_PassWord, so
            // submitting the stored hash unchanged keeps it rather than hashing it again. With
            // stored hash H, box text H keeps H, while box text abc stores MD5(abc).
            if (pwd!=admin.A_PassWord)
                admin.A_PassWord = Input.MD5(pwd);
            admin.DataTable_Action_ = "Update";
            BusinessFacadeFrameWork.WeldeNex_AdminInsertUpdateDelete(admin);
            // Setting EditIndex to -1 takes the grid out of edit mode before rebinding, so the row
            // shows read-only again.
            gv.EditIndex = -1;
            Bind();
        }

        protected void gv_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            gv.EditIndex = -1;
            Bind();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            string user=qsRequest.GetString(tbxUser.UniqueID);
            string pwd=qsRequest.GetString(tbxPwd.UniqueID);
            WeldeNex_AdminEntity admin=new WeldeNex_AdminEntity();
            admin.A_UserName=user;
            admin.A_PassWord = Input.MD5(pwd);
            admin.DataTable_Action_ = "Insert";
            BusinessFacadeFrameWork.WeldeNex_AdminInsertUpdateDelete(admin);
            Bind();

        }
    }
}
