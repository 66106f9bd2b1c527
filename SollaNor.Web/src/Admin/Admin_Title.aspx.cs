/*
 * Maintains WeldeNex_Title, which holds one title per month-and-day key. A paged grid sorted on
 * T_DateTime supports in-place edit, update, cancel and delete, and a form adds new entries. Both
 * add and update parse the entered date and reformat it as a two-digit month and two-digit day
 * with the 月 and 日 suffixes, dropping the year. They then ask get_table_fileds whether another row
 * already has that key before saving.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;
using Wuqi.Webdiyer;

namespace SollaNor.Web.Admin
{
    public class Admin_Title:PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected TextBox tbxDate;
        protected TextBox tbxTitle;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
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
            qp.Orderfld="T_DateTime";
            qp.OrderType=1;
            gv.DataSource = BusinessFacadeFrameWork.WeldeNex_TitleList(qp, out iRecordCount);
            gv.DataKeyNames=new string[]{"TitleID"};
            gv.DataBind();
            Pager.RecordCount=iRecordCount;
        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id=int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_TitleEntity t=new WeldeNex_TitleEntity();
            t.TitleID=id;
            t.DataTable_Action_="Delete";
            BusinessFacadeFrameWork.WeldeNex_TitleInsertUpdateDelete(t);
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
            DateTime dt;//用于判定所设置的日期格式是否正确
            int id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            string date=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxDate")).Text;
            // FindControl searches the edited row, so tbxDate here is the row's own box, not the
            // page-level tbxDate used by btnOk_Click.
            string content=((TextBox)gv.Rows[e.RowIndex].FindControl("tbxContent")).Text;
            if (!DateTime.TryParse(date, out dt))
                OperaTips.ShowTips("抱歉,输入的日期格式不正确,正确的格式为xx月xx日!", Request.RawUrl, false, true, false);
            // Any input that parses ends up on the same key for the same month and day whatever
            // the year, so entries from different years with that month and day collide in the
            // duplicate check.
            date=dt.ToString("MM月dd日");
            // The stored row is loaded first so its current key can be compared with the new one.
            WeldeNex_TitleEntity title=BusinessFacadeFrameWork.WeldeNex_TitleDisp(id);
            if(date!=title.T_DateTime)//当日期改变时.
            {
                // Checking only when the key changed keeps a row from clashing with itself when
                // only the content is edited and the date is saved unchanged.
                string tempId = BusinessFacadeFrameWork.get_table_fileds("weldenex_title", "titleid", "t_datetime", date);
                if (!string.IsNullOrEmpty(tempId))
                    OperaTips.ShowTips("抱歉,已经存在此日期的公开验证标题!", Request.RawUrl, false, true, false);
            }
            // The loaded entity keeps its TitleID, so this update targets the edited row.
            title.DataTable_Action_="Update";
            title.T_DateTime=date;
            title.T_Content=content;
            BusinessFacadeFrameWork.WeldeNex_TitleInsertUpdateDelete(title);
            // Leaving edit mode before rebinding shows the row read-only again.
            gv.EditIndex=-1;
            Bind();

        }
        protected void gv_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            gv.EditIndex=-1;
            Bind();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            DateTime dt;//用于判定所设置的日期格式是否正确
            string date=qsRequest.GetString(tbxDate.UniqueID);
            if (!DateTime.TryParse(date,out dt))
                OperaTips.ShowTips("抱歉,输入的日期格式不正确,正确的格式为xx月xx日!", Request.RawUrl, false, true, false);
            string content=qsRequest.GetString(tbxTitle.UniqueID);
            date=dt.ToString("MM月dd日");
            // A new entry has no row of its own yet, so any existing row with this key counts as a
            // duplicate.
            string id = BusinessFacadeFrameWork.get_table_fileds("weldenex_title", "titleid", "t_datetime", date);
            if (!string.IsNullOrEmpty(id))
                OperaTips.ShowTips("抱歉,已经存在此日期的公开验证标题!", Request.RawUrl, false, true, false);
            WeldeNex_TitleEntity title=new WeldeNex_TitleEntity();
            title.DataTable_Action_="Insert";
            title.T_DateTime=date;
            title.T_Content=content;
            BusinessFacadeFrameWork.WeldeNex_TitleInsertUpdateDelete(title);
            Bind();

        }
    }
}
