/*
 * Lists WeldeNex_Pattern rows one page at a time and lets an administrator delete them. BindData
 * asks for the page the pager currently shows, binds the grid and gives the total row count back
 * to the pager. Both deletes and page changes end by calling BindData again.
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
    public class Admin_Pattern : PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected Wuqi.Webdiyer.AspNetPager Pager;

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
            // Page index and size come straight from the pager, so the grid always shows the page
            // the pager has selected.
            qp.PageIndex = Pager.CurrentPageIndex;
            qp.PageSize = Pager.PageSize;
            int outCount = 0;
            gv.DataSource =BusinessFacadeFrameWork.WeldeNex_PatternList(qp, out outCount);
            // Keying rows by patternID is what lets gv_RowDeleting read the clicked row's ID from
            // DataKeys.
            gv.DataKeyNames = new string[] { "patternID" };
            gv.DataBind();
            Pager.RecordCount = outCount;
        }
        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id = int.Parse(gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_PatternEntity ent = new WeldeNex_PatternEntity();
            ent.patternID = id;
            ent.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_PatternInsertUpdateDelete(ent);
            BindData();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
