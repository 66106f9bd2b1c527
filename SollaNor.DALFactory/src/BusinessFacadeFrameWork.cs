/*
 * Gives the rest of the program one static entry point for each data table: an
 * insert/update/delete call, a fetch-one-by-key call and a paged list call. Each call gets the
 * provider from DataProvider.Instance() and passes the work on to the method of the same name
 * there. The by-key methods build a one-row QueryParam with a Where filter and go through the
 * matching list method. That list method then fills in the table name, sort order and field list
 * before the provider runs the query. A few generic helpers at the end pass raw table names,
 * fields and SQL text through unchanged.
 */
using SollaNor.Model;
using SollaNor.Common;
using SollaNor.AbstractDAL;


namespace SollaNor.DALFactory
{
/// <summary>
/// All members are static and the class keeps no fields, so nothing is shared between calls except
/// what the provider itself holds.
/// </summary>
public class BusinessFacadeFrameWork
{

		#region WeldeNex_New表操作函数

		/// <summary>
		/// Hands the entity to the provider in one call for all three kinds of change; which one
		/// happens and what the returned int means are settled inside the provider, and no checks
		/// are made here.
		/// </summary>
		public static int WeldeNex_NewInsertUpdateDelete(WeldeNex_NewEntity fam){
			return DataProvider.Instance().WeldeNex_NewInsertUpdateDelete(fam);
		}

		public static WeldeNex_NewEntity WeldeNex_NewDisp(int NewID){
			// Starts as a new empty entity, so an id with no row returns this blank object rather
			// than null; callers tell "not found" apart by checking its key field.
			WeldeNex_NewEntity disp = new WeldeNex_NewEntity();
			QueryParam qp = new QueryParam();
			// One page of one row is enough because the filter matches a single key value.
			qp.PageIndex = 1;
			qp.PageSize = 1;			
			// Where carries its own keyword and a table-qualified column; for NewID 5 it becomes "
			// Where WeldeNex_New.NewID = 5". The id is an int, so it is written without quotes.
			qp.Where =string.Format(" Where {0}.{1} = {2}","WeldeNex_New","NewID",NewID);
			int recordcount =0;
			// Goes through WeldeNex_NewList rather than the provider directly, so the table name,
			// sort key and field list get the same defaults as on list pages.
			System.Collections.Generic.List<WeldeNex_NewEntity> famList = BusinessFacadeFrameWork.WeldeNex_NewList(qp, out  recordcount) ;
			// recordcount is the total match count from the provider, and a positive count is
			// taken to mean the one-row page holds the match at index 0.
			if(recordcount>0){
				disp=famList[0];
			}
			return disp ;
		}




		/// <summary>
		/// Fills in what the caller may leave out, then asks the provider for one page of rows and
		/// the total count through RecordCount. The caller's QueryParam is changed in place, so it
		/// holds the completed values afterwards, and passing the same instance again appends to
		/// Orderfld and ReturnFields a second time.
		/// </summary>
		public static System.Collections.Generic.List<WeldeNex_NewEntity> WeldeNex_NewList(QueryParam qp,out  int RecordCount){
		  	 // Always overwritten, so a table name set by the caller has no effect here.
		  	 qp.TableName="WeldeNex_New";
		  	 if (qp.Orderfld==null) 
		  	 {
			   // With no sort given, rows come back in NewID order.
			   qp.Orderfld="NewID";
			 }
			 else
			 {
		 	    // A caller's sort stays first and NewID follows it as a tie-break, so rows with
		 	    // equal sort values keep the same order from page to page. Because of Trim, "
		 	    // NewID " counts as the key already and is left as it is.
		 	    if (qp.Orderfld.Trim()!="NewID")
		 	    {
		 	      qp.Orderfld+=",NewID";
		 	     }
			} 
			if(qp.ReturnFields==null ) 
			{
			// Null means every column of the table.
			qp.ReturnFields="*";
			}
			else
			{
			// A given field list gets the sort columns added; for example ReturnFields "Title"
			// with Orderfld null ends as Orderfld "NewID" and ReturnFields "Title,NewID", so every
			// ORDER BY column is among the selected ones.
			qp.ReturnFields+=","+qp.Orderfld;
			}
			return DataProvider.Instance().WeldeNex_NewList(qp,out  RecordCount);
		}
		#endregion

		#region WeldeNex_NewType表操作函数

		/// <summary>
		/// Same single pass-through as the other tables; the returned int comes unchanged from the
		/// provider.
		/// </summary>
		public static int WeldeNex_NewTypeInsertUpdateDelete(WeldeNex_NewTypeEntity fam){
			return DataProvider.Instance().WeldeNex_NewTypeInsertUpdateDelete(fam);
		}

		/// <summary>
		/// Returns an empty WeldeNex_NewTypeEntity, not null, when no row has this id.
		/// </summary>
		public static WeldeNex_NewTypeEntity WeldeNex_NewTypeDisp(int NewTypeID){
			WeldeNex_NewTypeEntity disp = new WeldeNex_NewTypeEntity();
			QueryParam qp = new QueryParam();
			qp.PageIndex = 1;
			qp.PageSize = 1;			
			// For NewTypeID 3 the filter reads " Where WeldeNex_NewType.NewTypeID = 3".
			qp.Where =string.Format(" Where {0}.{1} = {2}","WeldeNex_NewType","NewTypeID",NewTypeID);
			int recordcount =0;
			System.Collections.Generic.List<WeldeNex_NewTypeEntity> famList = BusinessFacadeFrameWork.WeldeNex_NewTypeList(qp, out  recordcount) ;
			if(recordcount>0){
				disp=famList[0];
			}
			return disp ;
		}




		/// <summary>
		/// Same completion steps as the news list, keyed on NewTypeID; the caller's QueryParam is
		/// altered in place.
		/// </summary>
		public static System.Collections.Generic.List<WeldeNex_NewTypeEntity> WeldeNex_NewTypeList(QueryParam qp,out  int RecordCount){
		  	 qp.TableName="WeldeNex_NewType";
		  	 if (qp.Orderfld==null) 
		  	 {
			   qp.Orderfld="NewTypeID";
			 }
			 else
			 {
		 	    // A caller's sort such as "SortNo" becomes "SortNo,NewTypeID".
		 	    if (qp.Orderfld.Trim()!="NewTypeID")
		 	    {
		 	      qp.Orderfld+=",NewTypeID";
		 	     }
			} 
			if(qp.ReturnFields==null ) 
			{
			qp.ReturnFields="*";
			}
			else
			{
			qp.ReturnFields+=","+qp.Orderfld;
			}
			return DataProvider.Instance().WeldeNex_NewTypeList(qp,out  RecordCount);
		}
		#endregion

		#region WeldeNex_User表操作函数

		public static int WeldeNex_UserInsertUpdateDelete(WeldeNex_UserEntity fam){
			return DataProvider.Instance().WeldeNex_UserInsertUpdateDelete(fam);
		}

		/// <summary>
		/// Looks a user up by numeric key and returns an empty entity when no row has it.
		/// </summary>
		public static WeldeNex_UserEntity WeldeNex_UserDisp(int UserID){
			WeldeNex_UserEntity disp = new WeldeNex_UserEntity();
			QueryParam qp = new QueryParam();
			qp.PageIndex = 1;
			qp.PageSize = 1;			
			// The column is qualified by table name, which matters here because WeldeNex_UserList
			// lets TableName name more than the user table.
			qp.Where =string.Format(" Where {0}.{1} = {2}","WeldeNex_User","UserID",UserID);
			int recordcount =0;
			System.Collections.Generic.List<WeldeNex_UserEntity> famList = BusinessFacadeFrameWork.WeldeNex_UserList(qp, out  recordcount) ;
			if(recordcount>0){
				disp=famList[0];
			}
			return disp ;
		}

		/// <summary>
		/// Overload that looks a user up by the U_UserName column instead of the id; like the id
		/// version it returns an empty entity, not null, when nothing matches.
		/// </summary>
		public static WeldeNex_UserEntity WeldeNex_UserDisp(string UserName)
        {
            WeldeNex_UserEntity disp = new WeldeNex_UserEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            // Null becomes an empty string, and each single quote is doubled so the name stays
            // inside one quoted SQL literal; O'Brien becomes " Where WeldeNex_User.U_UserName =
            // 'O''Brien'". If several rows share the name, the first in UserID order is returned.
            qp.Where = string.Format(" Where {0}.{1} = '{2}'", "WeldeNex_User", "U_UserName", (UserName ?? "").Replace("'", "''"));
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_UserEntity> famList = BusinessFacadeFrameWork.WeldeNex_UserList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




		/// <summary>
		/// Unlike the other list methods, this one keeps a TableName the caller has already set and
		/// fills it in only when it is null or empty. The default sort column and field list are
		/// qualified with the table name, so they still resolve to the user table when TableName
		/// names more than one table.
		/// </summary>
		public static System.Collections.Generic.List<WeldeNex_UserEntity> WeldeNex_UserList(QueryParam qp,out  int RecordCount){
		  	 if(string.IsNullOrEmpty(qp.TableName)){
		  	   qp.TableName="WeldeNex_User";
		  	  }
		  	 if (qp.Orderfld==null) 
		  	 {
			   // The default sort is the qualified key, and a caller's sort gets
			   // ",WeldeNex_User.UserID" added after it. A plain "UserID" passed in is not equal
			   // to the qualified form, so the key is appended after it anyway.
			   qp.Orderfld="WeldeNex_User.UserID";
			 }
			 else
			 {
		 	    if (qp.Orderfld.Trim()!="WeldeNex_User.UserID")
		 	    {
		 	      qp.Orderfld+=",WeldeNex_User.UserID";
		 	     }
			} 
			if(qp.ReturnFields==null ) 
			{
			// Selects only the user table's columns, so columns of any other table named in
			// TableName are left out by default.
			qp.ReturnFields="WeldeNex_User.*";
			}
			else
			{
			qp.ReturnFields+=","+qp.Orderfld;
			}
			return DataProvider.Instance().WeldeNex_UserList(qp,out  RecordCount);
		}
		#endregion

		#region WeldeNex_UserType表操作函数

		/// <summary>
		/// Passes the entity to the provider unchanged and returns its result.
		/// </summary>
		public static int WeldeNex_UserTypeInsertUpdateDelete(WeldeNex_UserTypeEntity fam){
			return DataProvider.Instance().WeldeNex_UserTypeInsertUpdateDelete(fam);
		}

		/// <summary>
		/// Returns an empty entity when no row has this UserTypeID.
		/// </summary>
		public static WeldeNex_UserTypeEntity WeldeNex_UserTypeDisp(int UserTypeID){
			WeldeNex_UserTypeEntity disp = new WeldeNex_UserTypeEntity();
			QueryParam qp = new QueryParam();
			qp.PageIndex = 1;
			qp.PageSize = 1;			
			qp.Where =string.Format(" Where {0}.{1} = {2}","WeldeNex_UserType","UserTypeID",UserTypeID);
			int recordcount =0;
			System.Collections.Generic.List<WeldeNex_UserTypeEntity> famList = BusinessFacadeFrameWork.WeldeNex_UserTypeList(qp, out  recordcount) ;
			if(recordcount>0){
				disp=famList[0];
			}
			return disp ;
		}




		/// <summary>
		/// Also changes the caller's QueryParam in place.
		/// </summary>
		public static System.Collections.Generic.List<WeldeNex_UserTypeEntity> WeldeNex_UserTypeList(QueryParam qp,out  int RecordCount){
		  	 qp.TableName="WeldeNex_UserType";
		  	 // Only a missing sort is filled in: a sort given by the caller is passed on as it is,
		  	 // with no UserTypeID added after it.
		  	 if (qp.Orderfld==null) 
		  	 {
			   qp.Orderfld="UserTypeID";
			 }
			if(qp.ReturnFields==null ) 
			{
			qp.ReturnFields="*";
			}
			else
			{
			// The sort column or columns are added to a given field list, e.g. "TypeName" becomes
			// "TypeName,UserTypeID" when Orderfld was null.
			qp.ReturnFields+=","+qp.Orderfld;
			}
			return DataProvider.Instance().WeldeNex_UserTypeList(qp,out  RecordCount);
		}
		#endregion


        #region WeldeNex_Actual表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_ActualInsertUpdateDelete(WeldeNex_ActualEntity fam)
        {
            return DataProvider.Instance().WeldeNex_ActualInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Returns a blank entity, not null, when ActualID matches no row.
        /// </summary>
        public static WeldeNex_ActualEntity WeldeNex_ActualDisp(int ActualID)
        {
            WeldeNex_ActualEntity disp = new WeldeNex_ActualEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Actual", "ActualID", ActualID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_ActualEntity> famList = BusinessFacadeFrameWork.WeldeNex_ActualList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Forces TableName to WeldeNex_Actual, then fills the sort and field list. A caller's sort
        /// gets ActualID appended unless, after trimming, it is exactly "ActualID".
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_ActualEntity> WeldeNex_ActualList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Actual";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "ActualID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "ActualID")
                {
                    qp.Orderfld += ",ActualID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_ActualList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_CommendGp表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_CommendGpInsertUpdateDelete(WeldeNex_CommendGpEntity fam)
        {
            return DataProvider.Instance().WeldeNex_CommendGpInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when nothing matches.
        /// </summary>
        public static WeldeNex_CommendGpEntity WeldeNex_CommendGpDisp(int CommendGpID)
        {
            WeldeNex_CommendGpEntity disp = new WeldeNex_CommendGpEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_CommendGp", "CommendGpID", CommendGpID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_CommendGpEntity> famList = BusinessFacadeFrameWork.WeldeNex_CommendGpList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }

        /// <summary>
        /// Finds the first WeldeNex_CommendGp row whose C_Time contains the given text. Unlike the
        /// other lookups it starts from null, so a caller gets null, not an empty entity, when
        /// nothing matches.
        /// </summary>
        public static WeldeNex_CommendGpEntity WeldeNex_CommendGpDispByDate(string date)
        {
            WeldeNex_CommendGpEntity disp =null;
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            // The text is matched anywhere in C_Time through LIKE '%...%', after null becomes an
            // empty string and quotes are doubled. An empty date gives '%%', which matches every
            // row with a non-null C_Time. Any % or _ inside the date acts as a LIKE wildcard.
            qp.Where = string.Format(" Where {0}.{1} like '%{2}%'", "WeldeNex_CommendGp", "C_Time", (date ?? "").Replace("'", "''"));
            int recordcount = 0;
            // The list defaults sort by CommendGpID, so when several rows match, the one with the
            // lowest CommendGpID is returned.
            System.Collections.Generic.List<WeldeNex_CommendGpEntity> famList = BusinessFacadeFrameWork.WeldeNex_CommendGpList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Forces the table name and completes the sort and field list in place; CommendGpID is the
        /// default sort and the tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_CommendGpEntity> WeldeNex_CommendGpList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_CommendGp";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "CommendGpID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "CommendGpID")
                {
                    qp.Orderfld += ",CommendGpID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_CommendGpList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_ValidateGp表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_ValidateGpInsertUpdateDelete(WeldeNex_ValidateGpEntity fam)
        {
            return DataProvider.Instance().WeldeNex_ValidateGpInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when ValidateGpID matches nothing.
        /// </summary>
        public static WeldeNex_ValidateGpEntity WeldeNex_ValidateGpDisp(int ValidateGpID)
        {
            WeldeNex_ValidateGpEntity disp = new WeldeNex_ValidateGpEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_ValidateGp", "ValidateGpID", ValidateGpID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_ValidateGpEntity> famList = BusinessFacadeFrameWork.WeldeNex_ValidateGpList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the caller's QueryParam in place with ValidateGpID as the default sort and
        /// tie-break, then queries one page.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_ValidateGpEntity> WeldeNex_ValidateGpList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_ValidateGp";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "ValidateGpID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "ValidateGpID")
                {
                    qp.Orderfld += ",ValidateGpID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_ValidateGpList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Title表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_TitleInsertUpdateDelete(WeldeNex_TitleEntity fam)
        {
            return DataProvider.Instance().WeldeNex_TitleInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when TitleID matches nothing.
        /// </summary>
        public static WeldeNex_TitleEntity WeldeNex_TitleDisp(int TitleID)
        {
            WeldeNex_TitleEntity disp = new WeldeNex_TitleEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Title", "TitleID", TitleID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_TitleEntity> famList = BusinessFacadeFrameWork.WeldeNex_TitleList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Same completion steps keyed on TitleID: for example Orderfld "Sort" becomes
        /// "Sort,TitleID".
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_TitleEntity> WeldeNex_TitleList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Title";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "TitleID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "TitleID")
                {
                    qp.Orderfld += ",TitleID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_TitleList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_History表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_HistoryInsertUpdateDelete(WeldeNex_HistoryEntity fam)
        {
            return DataProvider.Instance().WeldeNex_HistoryInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when HistoryID matches nothing.
        /// </summary>
        public static WeldeNex_HistoryEntity WeldeNex_HistoryDisp(int HistoryID)
        {
            WeldeNex_HistoryEntity disp = new WeldeNex_HistoryEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_History", "HistoryID", HistoryID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_HistoryEntity> famList = BusinessFacadeFrameWork.WeldeNex_HistoryList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the sort and field list in place with HistoryID as the default sort and
        /// tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_HistoryEntity> WeldeNex_HistoryList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_History";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "HistoryID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "HistoryID")
                {
                    qp.Orderfld += ",HistoryID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_HistoryList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Menu表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_MenuInsertUpdateDelete(WeldeNex_MenuEntity fam)
        {
            return DataProvider.Instance().WeldeNex_MenuInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when MenuID matches nothing.
        /// </summary>
        public static WeldeNex_MenuEntity WeldeNex_MenuDisp(int MenuID)
        {
            WeldeNex_MenuEntity disp = new WeldeNex_MenuEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Menu", "MenuID", MenuID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_MenuEntity> famList = BusinessFacadeFrameWork.WeldeNex_MenuList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with MenuID as the default sort and tie-break; a null field
        /// list selects every column.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_MenuEntity> WeldeNex_MenuList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Menu";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "MenuID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "MenuID")
                {
                    qp.Orderfld += ",MenuID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_MenuList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Admin表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_AdminInsertUpdateDelete(WeldeNex_AdminEntity fam)
        {
            return DataProvider.Instance().WeldeNex_AdminInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when AdminID matches nothing.
        /// </summary>
        public static WeldeNex_AdminEntity WeldeNex_AdminDisp(int AdminID)
        {
            WeldeNex_AdminEntity disp = new WeldeNex_AdminEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Admin", "AdminID", AdminID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_AdminEntity> famList = BusinessFacadeFrameWork.WeldeNex_AdminList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with AdminID as the default sort and tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_AdminEntity> WeldeNex_AdminList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Admin";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "AdminID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "AdminID")
                {
                    qp.Orderfld += ",AdminID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_AdminList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Log表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_LogInsertUpdateDelete(WeldeNex_LogEntity fam)
        {
            return DataProvider.Instance().WeldeNex_LogInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when LogID matches nothing.
        /// </summary>
        public static WeldeNex_LogEntity WeldeNex_LogDisp(int LogID)
        {
            WeldeNex_LogEntity disp = new WeldeNex_LogEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Log", "LogID", LogID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_LogEntity> famList = BusinessFacadeFrameWork.WeldeNex_LogList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with LogID as the default sort and tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_LogEntity> WeldeNex_LogList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Log";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "LogID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "LogID")
                {
                    qp.Orderfld += ",LogID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_LogList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Templets表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_TempletsInsertUpdateDelete(WeldeNex_TempletsEntity fam)
        {
            return DataProvider.Instance().WeldeNex_TempletsInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when TempletsID matches nothing.
        /// </summary>
        public static WeldeNex_TempletsEntity WeldeNex_TempletsDisp(int TempletsID)
        {
            WeldeNex_TempletsEntity disp = new WeldeNex_TempletsEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Templets", "TempletsID", TempletsID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_TempletsEntity> famList = BusinessFacadeFrameWork.WeldeNex_TempletsList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with TempletsID as the default sort and tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_TempletsEntity> WeldeNex_TempletsList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Templets";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "TempletsID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "TempletsID")
                {
                    qp.Orderfld += ",TempletsID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_TempletsList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Pattern表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_PatternInsertUpdateDelete(WeldeNex_PatternEntity fam)
        {
            return DataProvider.Instance().WeldeNex_PatternInsertUpdateDelete(fam);
        }

        /// <summary>
        /// The key column is spelled patternID, lower-case p, both in this filter and as the list
        /// sort key, so the two stay the same.
        /// </summary>
        public static WeldeNex_PatternEntity WeldeNex_PatternDisp(int patternID)
        {
            WeldeNex_PatternEntity disp = new WeldeNex_PatternEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Pattern", "patternID", patternID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_PatternEntity> famList = BusinessFacadeFrameWork.WeldeNex_PatternList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with patternID as the default sort and tie-break; the Trim
        /// check compares against that exact spelling.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_PatternEntity> WeldeNex_PatternList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Pattern";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "patternID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "patternID")
                {
                    qp.Orderfld += ",patternID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_PatternList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Temp表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_TempInsertUpdateDelete(WeldeNex_TempEntity fam)
        {
            return DataProvider.Instance().WeldeNex_TempInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when TempID matches nothing.
        /// </summary>
        public static WeldeNex_TempEntity WeldeNex_TempDisp(int TempID)
        {
            WeldeNex_TempEntity disp = new WeldeNex_TempEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Temp", "TempID", TempID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_TempEntity> famList = BusinessFacadeFrameWork.WeldeNex_TempList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with TempID as the default sort and tie-break.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_TempEntity> WeldeNex_TempList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Temp";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "TempID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "TempID")
                {
                    qp.Orderfld += ",TempID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_TempList(qp, out  RecordCount);
        }
        #endregion

        #region WeldeNex_Page表操作函数

        /// <summary>
        /// Single pass-through to the provider.
        /// </summary>
        public static int WeldeNex_PageInsertUpdateDelete(WeldeNex_PageEntity fam)
        {
            return DataProvider.Instance().WeldeNex_PageInsertUpdateDelete(fam);
        }

        /// <summary>
        /// Looks up by key and returns an empty entity when PageID matches nothing.
        /// </summary>
        public static WeldeNex_PageEntity WeldeNex_PageDisp(int PageID)
        {
            WeldeNex_PageEntity disp = new WeldeNex_PageEntity();
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 1;
            qp.Where = string.Format(" Where {0}.{1} = {2}", "WeldeNex_Page", "PageID", PageID);
            int recordcount = 0;
            System.Collections.Generic.List<WeldeNex_PageEntity> famList = BusinessFacadeFrameWork.WeldeNex_PageList(qp, out  recordcount);
            if (recordcount > 0)
            {
                disp = famList[0];
            }
            return disp;
        }




        /// <summary>
        /// Completes the query in place with PageID as the default sort and tie-break, then returns
        /// one page and the total count.
        /// </summary>
        public static System.Collections.Generic.List<WeldeNex_PageEntity> WeldeNex_PageList(QueryParam qp, out  int RecordCount)
        {
            qp.TableName = "WeldeNex_Page";
            if (qp.Orderfld == null)
            {
                qp.Orderfld = "PageID";
            }
            else
            {
                if (qp.Orderfld.Trim() != "PageID")
                {
                    qp.Orderfld += ",PageID";
                }
            }
            if (qp.ReturnFields == null)
            {
                qp.ReturnFields = "*";
            }
            else
            {
                qp.ReturnFields += "," + qp.Orderfld;
            }
            return DataProvider.Instance().WeldeNex_PageList(qp, out  RecordCount);
        }
        #endregion

		#region 普通表上的通用操作函数
		/// <summary>
		/// Passes the table name, field list, where column and where value to the provider as
		/// strings and returns its string result; none of them is checked or quoted here.
		/// </summary>
		public static string get_table_fileds(string table_name, string table_fileds, string where_fileds, string where_value)
		{
			return DataProvider.Instance().get_table_fileds(table_name, table_fileds, where_fileds, where_value) ;
		}

		/// <summary>
		/// Sends the table name, a set-values string and a where string to the provider unchanged
		/// and returns its int result.
		/// </summary>
		public static int Update_Table_Fileds(string Table, string Table_FiledsValue, string Wheres)
		{
			return DataProvider.Instance().Update_Table_Fileds(Table, Table_FiledsValue, Wheres) ;
		}

		/// <summary>
		/// Unlike the typed list methods, nothing here fills in TableName, Orderfld or
		/// ReturnFields, so the caller sets every part of the query; the result is a DataView, not
		/// entities.
		/// </summary>
		public static System.Data.DataView GetViewList(QueryParam qp,out  int RecordCount)
		{
			return DataProvider.Instance().GetViewList(qp,out RecordCount);
		}

		/// <summary>
		/// Table, id column and sort column are passed by name, so one provider routine serves any
		/// table; id, sortid and isUp go through unchanged.
		/// </summary>
		public static void ChangeSort(int id,int sortid,bool isUp,string tableName,string idFieldName,string SortFieldName)
		{
			DataProvider.Instance().ChangeSort(id,sortid,isUp,tableName,idFieldName,SortFieldName);
		}

		/// <summary>
		/// The whole DbBatchOperateQp is handed over as is, and nothing is returned.
		/// </summary>
		public static void batchDbOperate(DbBatchOperateQp qp)
		{
			DataProvider.Instance().batchDbOperate(qp);
		}
		#endregion


		/// <summary>
		/// Sends the given SQL text to the provider unchanged and returns the provider's string
		/// result.
		/// </summary>
		public static string execSQL(string sql)
		{
		  return DataProvider.Instance().execSQL(sql)	;
		}
 
}
}
