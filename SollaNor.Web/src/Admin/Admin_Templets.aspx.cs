/*
 * Admin page that lists template records in a paged grid with inline edit and delete, and has a
 * form for adding a new one. At most one template is meant to be open. The open template's path is
 * copied into the "Templets" key of /xml/web.config through XmlOpera, and ClearOpen clears the
 * open flag on every row before a newly opened one is saved. BindlistFromDir fills the add form's
 * drop-down with folders under /templets/, minus any already registered. Every handler ends by
 * calling Bind again, so the grid and the drop-down always reflect the latest saved state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SollaNor.Common;
using SollaNor.Model;
using SollaNor.DALFactory;
using Wuqi.Webdiyer;
using System.IO;
namespace SollaNor.Web.Admin
{
    public class Admin_Templets : PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected TextBox tbxName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected DropDownList ddlTemplist;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RadioButtonList rbtnlist;
        protected TextBox tbxinfo;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
            { OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true,true); }     
            if (!IsPostBack)
            {
                Bind();
            }
        }
        #region ui
        protected void Bind()
        {
            int total;
            QueryParam qp = new QueryParam();
            // The pager supplies the page index and size. The facade returns the full row count
            // through total, which the pager needs to draw its page links.
            qp.PageIndex = Pager.CurrentPageIndex;
            qp.PageSize = Pager.PageSize;
            qp.Orderfld = "TempletsID";
            qp.OrderType = 0;
            gv.DataSource = BusinessFacadeFrameWork.WeldeNex_TempletsList(qp, out total);
            // Declaring the key field lets the row handlers get TempletsID back from a row index
            // through DataKeys.
            gv.DataKeyNames = new string[] { "TempletsID" };
            gv.DataBind();
            this.Pager.RecordCount = total;
            BindlistFromDir();
        }
        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id = int.Parse(this.gv.DataKeys[e.RowIndex].Value.ToString());
            WeldeNex_TempletsEntity model = BusinessFacadeFrameWork.WeldeNex_TempletsDisp(id);
            model.TempletsID =id;
            // Deleting the open template blanks the config key, so its path does not stay active
            // after the row is gone.
            if(model.T_IsOpen)
            {
                XmlOpera.UpdateXmlByKey("/xml/web.config", "Templets", string.Empty);
            }
            model.DataTable_Action_ = "Delete";
            BusinessFacadeFrameWork.WeldeNex_TempletsInsertUpdateDelete(model);
            Bind();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            Bind();
        }
        protected void gv_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gv.EditIndex = e.NewEditIndex;
            Bind();
        }
        protected void gv_RowUpdating(object sender, GridViewUpdateEventArgs e)
        { 
         int id = int.Parse(this.gv.DataKeys[e.RowIndex].Value.ToString());
         // The edited values come from the edit row's template controls, found by the IDs tbxName,
         // tbxPath and cbxIsOpen.
         string name = ((TextBox)gv.Rows[e.RowIndex].FindControl("tbxName")).Text;
         string path = ((TextBox)gv.Rows[e.RowIndex].FindControl("tbxPath")).Text;
         bool isopen = ((CheckBox)gv.Rows[e.RowIndex].FindControl("cbxIsOpen")).Checked;
            if(name.Length<=0)
            {
                OperaTips.ShowTips("抱歉，模板名称不能为空！", qsRequest.GetRawUrl(),false,true,false); 
            }
            if(path.Length<=0)
            {
                OperaTips.ShowTips("抱歉，模板路径不能为空！", qsRequest.GetRawUrl(), false, true, false); 
            }
            // The path must name an existing folder under /templets/ on the server.
            if(!Directory.Exists(Server.MapPath("/templets/" + path)))
            {
                OperaTips.ShowTips("抱歉，不存在此模板路径！", qsRequest.GetRawUrl(), false, true, false);
            }
         WeldeNex_TempletsEntity model = BusinessFacadeFrameWork.WeldeNex_TempletsDisp(id);
         model.TempletsID = id;
         model.T_Name =name;
         model.T_Path = path;
         // There are four cases. Open to closed blanks the config key. Closed to open writes this
         // path and clears every other open flag. Staying open rewrites the key, so a changed path
         // is picked up. Staying closed leaves the config alone.
         if(model.T_IsOpen != isopen)
         {
             if (model.T_IsOpen)
             {
                 XmlOpera.UpdateXmlByKey("/xml/web.config", "Templets", string.Empty);
             }
             else
             {
                 XmlOpera.UpdateXmlByKey("/xml/web.config", "Templets", path);
                 // ClearOpen runs before the update below, so this row is saved as open after all
                 // the others have been cleared.
                 ClearOpen();
             }
             model.T_IsOpen = isopen;
         } 
         else if (isopen)
         {
             XmlOpera.UpdateXmlByKey("/xml/web.config", "Templets", path);
         }
         model.DataTable_Action_ = "Update";
            BusinessFacadeFrameWork.WeldeNex_TempletsInsertUpdateDelete(model);
            // Setting the index to -1 takes the grid out of edit mode before it is rebound.
            this.gv.EditIndex = -1;
            Bind();
        }
        protected void gv_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            this.gv.EditIndex = -1;
            Bind();
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            WeldeNex_TempletsEntity model = new WeldeNex_TempletsEntity();
            model.T_Name = qsRequest.GetString(tbxName.UniqueID);
            model.T_Path = qsRequest.GetString(ddlTemplist.UniqueID);
            // A radio value of "1" marks the new template as open; any other value, or none,
            // leaves it closed.
            model.T_IsOpen = qsRequest.GetString(rbtnlist.UniqueID) == "1";
            model.DataTable_Action_ = "Insert";
            if (model.T_IsOpen)
            {
                XmlOpera.UpdateXmlByKey("/xml/web.config", "Templets", model.T_Path);
                // Clearing runs before the insert, so the new row ends up as the only open
                // template.
                ClearOpen();
            }
            BusinessFacadeFrameWork.WeldeNex_TempletsInsertUpdateDelete(model); 
            Bind();
        }
        protected void BindlistFromDir()
        {
            string[] dirs = Directory.GetDirectories(Server.MapPath("/templets/"));
            ddlTemplist.Items.Clear();
            int total;
            // Registered templates are fetched with a default QueryParam, and only those whose
            // folder still exists are listed first.
            List<WeldeNex_TempletsEntity> list =  BusinessFacadeFrameWork.WeldeNex_TempletsList(new QueryParam(), out total);
            foreach (WeldeNex_TempletsEntity row in list)
            {
                if (Directory.Exists(Server.MapPath("/templets/" + row.T_Path)))
                    ddlTemplist.Items.Add(new ListItem(row.T_Path, row.T_Path));
            }
            foreach (string item in dirs)
            {
                // The folder name is the part after the last separator, lowercased. For example, a
                // folder ending in "Blue" gives "blue".
                string dirName = item.Substring(item.LastIndexOf(Path.DirectorySeparatorChar) + 1).ToLower();
                ListItem listItem = new ListItem(dirName, dirName);
                // ListItem equality compares Text and Value. A folder that matches a registered
                // path is therefore removed and a new one is added, so registered "blue" with
                // folders "blue" and "red" leaves only "red".
                if (!ddlTemplist.Items.Contains(listItem))
                {
                    ddlTemplist.Items.Add(listItem);
                }
                else 
                {
                    ddlTemplist.Items.Remove(listItem); 
                }
            }
        }
        protected void ClearOpen()
        {
            // One batch update sets T_IsOpen to False on every row where it is True, using SQL
            // fragments for the SET and WHERE parts.
            DbBatchOperateQp qp = new DbBatchOperateQp();
            qp.TableName = "WeldeNex_Templets";
            qp.DbOperateName = "Update";
            qp.UpdateSQL = " T_IsOpen=False ";
            qp.Where = " T_IsOpen=True";
            BusinessFacadeFrameWork.batchDbOperate(qp);
        }
        #endregion
    }
}
