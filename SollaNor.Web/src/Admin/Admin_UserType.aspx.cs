/*
 * Manages user types through a paged grid ordered by U_Level, with inline edit, delete and up/down
 * reordering, plus a form for adding a type. Each handler changes the data or the grid's edit
 * state and then calls Bind. Bind rereads the current pager page, so the grid and the record count
 * always match the table. Deleting a type also removes every user of that type, and new types go
 * to the end of the level order.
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
using SollaNor.Model;
using SollaNor.DALFactory;

namespace SollaNor.Web.Admin
{
    public class Admin_UserType : PageBaseClass
    {
        protected HtmlForm form1;
        protected GridView gv;
        protected Wuqi.Webdiyer.AspNetPager Pager;
        protected TextBox tbxName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbxGpCount;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox tbxProfit;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected HtmlTableRow ipTr;
        protected TextBox tbxMoney;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Button btnOk;
        protected HtmlInputReset btnRest;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            }
            if(!IsPostBack)
            {
                Bind();
            }
        }

        protected void Bind()
        {
            int outCount = 0;
            QueryParam qp = new QueryParam();
            qp.PageIndex = Pager.CurrentPageIndex;
            qp.PageSize = Pager.PageSize;
            // Rows are sorted by U_Level, the same column that ChangeSort adjusts and btnOk_Click
            // extends, so the grid order follows the stored level.
            qp.Orderfld = "U_Level";
            qp.OrderType = 0;
            gv.DataSource = BusinessFacadeFrameWork.WeldeNex_UserTypeList(qp, out outCount);

            gv.DataKeyNames = new string[] { "UserTypeID" };
            gv.DataBind();
            Pager.RecordCount = outCount;
        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int tyid = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_UserTypeEntity ent = new WeldeNex_UserTypeEntity();
            ent.UserTypeID = tyid;
            ent.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_UserTypeInsertUpdateDelete(ent);

            // 删除与其相关的用户
            DbBatchOperateQp q = new DbBatchOperateQp();
            q.DbOperateName = "Delete";
            q.TableName = "WeldeNex_User";
            q.Where = " U_UserTypeID=" + tyid;
            BusinessFacadeFrameWork.batchDbOperate(q);

            Bind();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            Bind();
        }
        protected void gv_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Setting EditIndex before rebinding makes the grid render that row with its edit
            // template, which holds the text boxes read by gv_RowUpdating.
            gv.EditIndex = e.NewEditIndex;
            Bind();
        }
        protected void gv_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int userTypeID = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            string tname=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxName")).Text;
            string gpcount=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxGpCount")).Text;
            string gpprofit=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxProfit")).Text;
            string gpprice=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxPrice")).Text;
            // Any empty box stops the update and shows a tip. After that, gpcount goes through
            // int.Parse, so a non-numeric count throws instead of being reported.
            if (tname.Length <= 0 || gpcount.Length <= 0 || gpprofit.Length <= 0 || gpprice.Length <= 0)
            {
                OperaTips.ShowTips("抱歉，您的填写不完整！", qsRequest.GetRawUrl(), false, true, false);
                return;
            }
            // The stored entity is loaded first and only the edited fields are overwritten, so
            // U_Level and the other columns keep their values through the update.
            WeldeNex_UserTypeEntity ent = BusinessFacadeFrameWork.WeldeNex_UserTypeDisp(userTypeID);
            ent.UserTypeID = userTypeID;
            ent.U_TypeName = tname;
            ent.U_GpCount = int.Parse(gpcount);
            ent.U_Profit = gpprofit;
            ent.U_Price = gpprice;
            ent.DataTable_Action_ = "Update";
            BusinessFacadeFrameWork.WeldeNex_UserTypeInsertUpdateDelete(ent);

            // Leaving edit mode before rebinding shows every row read-only again.
            gv.EditIndex = -1;
            Bind();
        }
        protected void gv_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            gv.EditIndex = -1;
            Bind();
        }
        protected void gv_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if(e.CommandName.ToLower()=="up" || e.CommandName.ToLower()=="down")
            {
                // The command argument has the form ID|level; for "7|3" the type ID is 7 and its
                // current level is 3.
                string[] args = e.CommandArgument.ToString().Split('|');
                int userTypeID = int.Parse(args[0]);
                int level = int.Parse(args[1]);
                // isUp starts true, so only the down command turns it off. The flag is passed to
                // ChangeSort together with the table, key and level column names.
                bool isUp = true;
                switch (e.CommandName.ToLower())
                {
                    case "up":
                        break;
                    case "down":
                        isUp = false;
                        break;
                }

                // 调整顺序
                BusinessFacadeFrameWork.ChangeSort(userTypeID, level, isUp, "WeldeNex_UserType", "UserTypeID", "U_Level");

                gv.EditIndex = -1;
                Bind();
            }
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            int level = 1;
            // Asks for the highest U_Level plus one; when the highest level is 3, the new type
            // gets level 4.
            string lv = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_UserType", " max(U_Level)+1 ", "1", "1");
            // An empty result keeps level at 1. A result that TryParse cannot read sets level to
            // 0, because TryParse writes 0 on failure.
            if (!string.IsNullOrEmpty(lv))
            {
                int.TryParse(lv,out level);
            }

            WeldeNex_UserTypeEntity ent = new WeldeNex_UserTypeEntity();
            // Fields are read from the posted form by UniqueID. The count goes through
            // qsRequest.GetInt, while price and profit stay strings.
            ent.U_TypeName = qsRequest.GetString(tbxName.UniqueID);
            ent.U_GpCount = qsRequest.GetInt(tbxGpCount.UniqueID);
            ent.U_Price =qsRequest.GetString(tbxMoney.UniqueID);
            ent.U_Profit =qsRequest.GetString(tbxProfit.UniqueID);
            ent.U_Level = level;
            ent.DataTable_Action_ = "Insert";
            BusinessFacadeFrameWork.WeldeNex_UserTypeInsertUpdateDelete(ent);
            Bind();
        }
    }
}
