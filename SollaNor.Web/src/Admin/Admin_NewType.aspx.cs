/*
 * Manages news categories in WeldeNex_NewType through a paged GridView: inline edit and delete,
 * moving rows up or down in SortID order, adding a category, and starting news collection with the
 * category's WeldeNex_Pattern rule. A category may point at one pattern through PatternID, with 0
 * meaning none. For that reason both ddlColl and each row's ddlCollList get a "无" item with value
 * 0. Every change ends by calling Bind, which reloads the current grid page with the pattern name
 * joined in.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SollaNor.Common;
using SollaNor.DALFactory;
using SollaNor.Model;

namespace SollaNor.Web.Admin
{
    public partial class Admin_NewType : PageBaseClass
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
                // The pattern list of the add form is filled only on the first request.
                QueryParam queryParam = new QueryParam();
                int total =0;
                ddlColl.DataSource = BusinessFacadeFrameWork.WeldeNex_PatternList(queryParam, out total);
                ddlColl.DataTextField = "P_Name";
                ddlColl.DataValueField = "patternID";
                ddlColl.DataBind();
                ddlColl.Items.Insert(0, new ListItem("无", "0"));
                Bind();
            }
        }

        protected void Bind()
        {
            int total = 0;
            QueryParam queryParam = new QueryParam();
            // The LEFT JOIN keeps categories whose PatternID matches no pattern; those rows simply
            // have no P_Name.
            queryParam.TableName = "(WeldeNex_NewType Left JOIN WeldeNex_Pattern ON WeldeNex_NewType.PatternID = WeldeNex_Pattern.patternID)";
            queryParam.ReturnFields = "WeldeNex_NewType.*, WeldeNex_Pattern.P_Name";
            queryParam.PageIndex = Pager.CurrentPageIndex;
            queryParam.PageSize = Pager.PageSize;
            queryParam.Orderfld = "SortID";
            queryParam.OrderType = 0;

            gv.DataSource = BusinessFacadeFrameWork.GetViewList(queryParam, out total);
            // Key index 0 is NewTypeID and index 1 is PatternID; the row handlers read the keys by
            // these positions.
            gv.DataKeyNames = new string[] { "NewTypeID", "PatternID" };
            gv.DataBind();
            Pager.RecordCount = total;
        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id = Int32.Parse(gv.DataKeys[e.RowIndex][0].ToString());

            WeldeNex_NewTypeEntity ent = new WeldeNex_NewTypeEntity();
            ent.NewTypeID = id;
            ent.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_NewTypeInsertUpdateDelete(ent);

            //将该新闻分类下的新闻删除
            DbBatchOperateQp bof = new DbBatchOperateQp();
            bof.DbOperateName = "Delete";
            bof.TableName = "WeldeNex_New";
            // id was parsed as an int, so the condition is a plain number such as "
            // N_NewTypeID=5".
            bof.Where = " N_NewTypeID=" + id;
            BusinessFacadeFrameWork.batchDbOperate(bof);

            Bind();
        }

        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            Bind();
        }

        protected void gv_RowEditing(object sender, GridViewEditEventArgs e)
        {
            gv.EditIndex = e.NewEditIndex;
            // Bind must run after EditIndex is set, so the row renders its edit template, which is
            // where ddlCollList exists.
            Bind();

            DropDownList colllist = (DropDownList)gv.Rows[e.NewEditIndex].FindControl("ddlCollList");
            QueryParam queryParam = new QueryParam();
            int total = 0;
            colllist.DataSource = BusinessFacadeFrameWork.WeldeNex_PatternList(queryParam, out total);
            colllist.DataTextField = "p_name";
            colllist.DataValueField = "patternID";
            colllist.DataBind();
            colllist.Items.Insert(0, new ListItem("无", "0"));
            // The current PatternID from data key 1 is selected, e.g. "0" selects 无.
            string value = gv.DataKeys[e.NewEditIndex][1].ToString();
            colllist.SelectedValue = value;

        }

        protected void gv_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int id = Int32.Parse(gv.DataKeys[e.RowIndex][0].ToString());
            string title = ((TextBox)gv.Rows[e.RowIndex].FindControl("tbxName")).Text;
            bool isShow = ((CheckBox)gv.Rows[e.RowIndex].FindControl("cbxIsShow")).Checked;
            // Parsed from the list value, so 无 yields 0.
            int CollID = Int32.Parse(((DropDownList)gv.Rows[e.RowIndex].FindControl("ddlCollList")).SelectedValue);

            if (title.Length <= 0)
            {
                OperaTips.ShowTips("抱歉，您的填写不完整！", Common.qsRequest.GetRawUrl(), false, true, false);
            }
            // The stored row is loaded so that fields not edited here keep their values.
            WeldeNex_NewTypeEntity ent = BusinessFacadeFrameWork.WeldeNex_NewTypeDisp(id);
            ent.NewTypeID = id;
            ent.T_Title = title;
            ent.IsShow = isShow;
            ent.PatternID = CollID;
            ent.DataTable_Action_ = "Update";
            BusinessFacadeFrameWork.WeldeNex_NewTypeInsertUpdateDelete(ent);

            // EditIndex -1 leaves edit mode before the grid is rebound.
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
            if (e.CommandName.ToLower() == "up" || e.CommandName.ToLower() == "down")
            {
                // The argument holds the row's NewTypeID and its SortID as "id|sortid"; int.Parse
                // throws if either part is missing or not a number.
                string[] args = e.CommandArgument.ToString().Split('|');
                int curID = int.Parse(args[0]), sortID = int.Parse(args[1]);
                bool isUp = true;
                switch (e.CommandName.ToLower())
                {
                    case "up":
                        break;
                    case "down":
                        isUp = false;
                        break;
                }
                // ChangeSort receives the current ID and SortID, the direction, and the table, key
                // column and sort column names; Bind then shows the new order.
                BusinessFacadeFrameWork.ChangeSort(curID, sortID, isUp, "WeldeNex_NewType", "NewTypeID", "SortID");
                gv.EditIndex = -1;
                Bind();
            }
            else if (e.CommandName.ToLower() == "coll")
            {
                // 按分类的采集规则采集新闻，参数为 "NewTypeID|PatternID"
                string[] args = e.CommandArgument.ToString().Split('|');
                // The pattern row supplies the URL, request type, encoding, count, the link, title
                // and content patterns, and whether to remove links.
                WeldeNex_PatternEntity pt = BusinessFacadeFrameWork.WeldeNex_PatternDisp(int.Parse(args[1]));
                Collection coll = new Collection(pt.P_DateFormat);
                // new Uri throws UriFormatException when the stored P_Url is not an absolute URL.
                coll.TargetUrl = new Uri(pt.P_Url);
                coll.ReqType = pt.P_ReqType;
                coll.EncodeName = pt.P_Encode;
                coll.Count = pt.P_Count;
                coll.NewLinkPattern = pt.P_Linkspt;
                coll.NewTitlePattern = pt.P_Titlept;
                coll.NewContentPattern = pt.P_Contentpt;
                coll.IsDelLink = pt.P_IsDelLink;
                coll.NewTypeID = int.Parse(args[0]);
                string result = coll.StartColl();
                // The returned string is shown as the tip, and it counts as success only when it
                // equals "Succ".
                OperaTips.ShowTips(result, Request.RawUrl, result == "Succ", true, false);
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            int SortID = 1;
            // The new SortID is max(SortID)+1 from WeldeNex_NewType. It stays 1 when the lookup
            // returns an empty string, and it becomes 0 when the text is not an integer, because
            // TryParse writes 0 on failure.
            string SortIDstr = BusinessFacadeFrameWork.get_table_fileds("WeldeNex_NewType"," max(SortID)+1 ","1", "1");
            if (!string.IsNullOrEmpty(SortIDstr))
            {
                int.TryParse(SortIDstr, out SortID);
            }
            WeldeNex_NewTypeEntity ent = new WeldeNex_NewTypeEntity();
            ent.T_Title = qsRequest.GetString(tbxName.UniqueID);
            ent.SortID = SortID;
            // IsShow is true only when the radio list value is "1".
            ent.IsShow = rbtnIsShow.SelectedValue == "1";
            // PatternID comes from the posted ddlColl value, which is 0 for 无.
            ent.PatternID = qsRequest.GetInt(ddlColl.UniqueID);
            ent.DataTable_Action_ = "Insert";
            BusinessFacadeFrameWork.WeldeNex_NewTypeInsertUpdateDelete(ent);
            Bind();
        }

    }
}
