/*
 * Lets an administrator list, add, edit and delete custom template tags stored in weldenex_temp,
 * each a field name mapped to a content value and a description. The cmd and id query-string
 * values decide the mode. With both present, the form is filled from the stored tag, and a save
 * becomes an update when cmd is edit; otherwise a save inserts. Before saving, the value is run
 * through TempletsHelper for the currently open template, so include, config and repeat tags are
 * expanded in what gets stored.
 */
using System;
using System.Data;
using System.Linq;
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
    public class Admin_CustomTemplets:PageBaseClass
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView gv;
        protected AspNetPager Pager;
        protected TextBox tbxName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbxInfo;
        protected TextBox tbxValue;
        protected Button btnOk;
        protected HtmlInputReset btnRest;
        protected string cmd=qsRequest.GetString("cmd");
        /// <summary>
        /// int.MinValue is treated below as meaning no id was given.
        /// </summary>
        protected int id=qsRequest.GetInt("id",false);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsAdmin)
                OperaTips.ShowTips("抱歉，您还没有登录或者登录超时！", "Admin_Login.Aspx", false, true, true);
            // This also runs on postbacks and refills the text boxes. btnOk_Click still sees the
            // user's input because it reads the posted values by each box's UniqueID instead of
            // their Text.
            if (!string.IsNullOrEmpty(cmd) && id!=int.MinValue)
            {
                WeldeNex_TempEntity temp=BusinessFacadeFrameWork.WeldeNex_TempDisp(id);
                tbxName.Text=temp.T_FieldName;
                tbxInfo.Text=temp.T_Info;
                tbxValue.Text=temp.T_Value;
            }
            if (!IsPostBack)
                Bind();
            
        }
        protected void Bind()
        {
            int iRecordCount=0;
            QueryParam qp=new QueryParam();
            qp.TableName=" weldenex_temp ";
            qp.ReturnFields=" * ";
            qp.PageIndex=Pager.CurrentPageIndex;
            qp.PageSize=Pager.PageSize;
            qp.Orderfld="TempID";
            qp.OrderType=1;
            gv.DataSource=BusinessFacadeFrameWork.WeldeNex_TempList(qp,out iRecordCount);
            gv.DataKeyNames = new string[] {"TempID"};
            gv.DataBind();
            Pager.RecordCount=iRecordCount;
        }

        protected void gv_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // DataKeys[e.RowIndex][0] is the first key field, TempID, as set in Bind.
            int id = int.Parse(gv.DataKeys[e.RowIndex][0].ToString());
            WeldeNex_TempEntity temp=new WeldeNex_TempEntity();
            temp.TempID=id;
            temp.DataTable_Action_="Delete";
            BusinessFacadeFrameWork.WeldeNex_TempInsertUpdateDelete(temp);
            Bind();
        }
        protected void Pager_PageChanged(object sender, EventArgs e)
        {
            Bind();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The name is lowercased and trimmed before both the uniqueness check and storage, so
            // " Foo " and "foo" count as the same tag.
            string FieldName=qsRequest.GetString(tbxName.UniqueID).ToLower().Trim();
            string Value=qsRequest.GetString(tbxValue.UniqueID);
            string Info=qsRequest.GetString(tbxInfo.UniqueID);
            string usedID = BusinessFacadeFrameWork.get_table_fileds("weldenex_temp", "tempid", "t_fieldname", FieldName);
            // The notice appears only when the name belongs to a different record. Editing tag 5
            // whose name is held by 5 passes, while a name held by 7 triggers it. On insert, id is
            // int.MinValue, so any match differs.
            if (usedID != "" && usedID != id.ToString())
                OperaTips.ShowTips("抱歉,您已经自定义过" + FieldName + "标识的标签!", qsRequest.GetRawUrl(), false, true, false);
            if (string.IsNullOrEmpty(Value))
                OperaTips.ShowTips("抱歉,标签对应的内容不能为空!", Request.RawUrl, false, true, false);
            string current_path = BusinessFacadeFrameWork.execSQL("select t_path from weldenex_templets where t_isopen=True");
            if (!string.IsNullOrEmpty(current_path))
            {
                TempletsHelper tp = new TempletsHelper(current_path, "");
                Value = tp.ReplaceAllInclude(Value, "Include");
                Value = tp.ReplaceAllSingle(Value, "Config");
                Value = tp.ReplaceRepeatTemp(Value);
            }
            
                
            WeldeNex_TempEntity temp=new WeldeNex_TempEntity();
            temp.T_FieldName=FieldName;
            temp.T_Value=Value;
            temp.T_Info=Info;
            temp.DataTable_Action_="Insert";
            temp.TempID=id;
            // cmd is compared case-insensitively, so Edit or EDIT also turns the save into an
            // update of the record given by id.
            if (!string.IsNullOrEmpty(cmd) && cmd.ToLower() == "edit")
                temp.DataTable_Action_="Update";
            BusinessFacadeFrameWork.WeldeNex_TempInsertUpdateDelete(temp);
            OperaTips.ShowTips("恭喜,操作标签成功!","Admin_CustomTemplets.Aspx",true,true,false);

            
        }
    }
}
