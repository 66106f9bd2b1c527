/*
 * Defines the abstract data-access base class and builds its one shared implementation. The static
 * constructor loads an assembly named by configuration and creates that assembly's DbHelper type
 * by reflection, and every caller reaches that object through Instance(). Each table gets a pair
 * of abstract methods: one that writes a single entity and returns an int, and one that returns a
 * list plus a separate record count. There are also abstract helpers for work across tables. The
 * protected Populate methods let subclasses turn the current row of an IDataReader into an entity.
 * They read only the columns named in a Fileds dictionary, and the connection string is cached in
 * static state on its first non-empty read.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Collections.Generic;

using SollaNor.Common;
using SollaNor.Model;
using SollaNor.Config;

namespace SollaNor.AbstractDAL
{
    /// <summary>
    /// Assembly.CreateInstance(string) needs a public parameterless constructor, so the concrete
    /// DbHelper subclass must declare one or inherit the implicit one. Without it, creation fails
    /// with MissingMethodException inside the static constructor.
    /// </summary>
    public abstract class DataProvider
    {
        /// <summary>
        /// This holds the single object created by the static constructor. It is static, so every
        /// piece of code in the process shares it, and it is never reassigned after type
        /// initialization.
        /// </summary>
        private static DataProvider _defaultInstance;
        /// <summary>
        /// This is a static cache shared by all DataProvider instances. It stays null until
        /// ConnectStr first finds a non-empty BaseConfig.ConStr.
        /// </summary>
        private static string _conStr;
        

        #region 构造与绑定实例
        /// <summary>
        /// This runs once, before Instance() or any other static member is first used. If it
        /// throws, the runtime wraps the error in TypeInitializationException and rethrows it on
        /// every later use of DataProvider, so a bad configured path makes the whole class unusable
        /// for the rest of the process.
        /// </summary>
        static DataProvider()
        {         
            // BaseConfig.Path serves as both the assembly name and the namespace prefix. For
            // example, with Path = "X.Data" it loads assembly "X.Data" and creates type
            // "X.Data.DbHelper". A missing assembly throws FileNotFoundException. A missing type
            // name makes CreateInstance return null, which the cast lets through. A type that does
            // not derive from DataProvider throws InvalidCastException.
            _defaultInstance = (DataProvider)Assembly.Load(BaseConfig.Path).CreateInstance(BaseConfig.Path + ".DbHelper");
            
        }

        /// <summary>
        /// Every call returns the same object set by the static constructor; no new instance is
        /// built per call. Callers therefore share the DbHelper object.
        /// </summary>
        public static DataProvider Instance()
        {
            // This is null when the configured type name was not found in the loaded assembly, so
            // the first abstract call on the result would then throw NullReferenceException.
            return _defaultInstance;
        }

        /// <summary>
        /// This is an instance property backed by static state, so reading it on any instance
        /// returns the same cached string.
        /// </summary>
        public string ConnectStr
        {
            get
            {
                // An empty string counts as not yet cached. If BaseConfig.ConStr is itself null or
                // empty, it is read again on every access, and the getter returns that null or
                // empty value.
                if (string.IsNullOrEmpty(_conStr))
                {
                    // Once a non-empty value is stored, later changes to BaseConfig.ConStr are not
                    // seen by this property until the process restarts.
                    _conStr = BaseConfig.ConStr;
                }
                return _conStr;
            }
        }
        #endregion

        #region 表GpVip_New数据访问方法声明
        /// <summary>
        /// The only input is the entity, so a subclass must work out which of insert, update or
        /// delete to perform from the entity's contents or its own state. The subclass also defines
        /// what the returned int means.
        /// </summary>
        public  abstract int  WeldeNex_NewInsertUpdateDelete(WeldeNex_NewEntity fam);

        /// <summary>
        /// RecordCount is an out value set apart from the returned list, so callers should not
        /// assume it equals the list's Count. The QueryParam object carries whatever filtering or
        /// paging the subclass honours.
        /// </summary>
        public  abstract List<WeldeNex_NewEntity>  WeldeNex_NewList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_NewType数据访问方法声明
        /// <summary>
        /// This follows the same contract as WeldeNex_NewInsertUpdateDelete, applied to
        /// WeldeNex_NewTypeEntity.
        /// </summary>
        public  abstract int  WeldeNex_NewTypeInsertUpdateDelete(WeldeNex_NewTypeEntity fam);

        public  abstract List<WeldeNex_NewTypeEntity>  WeldeNex_NewTypeList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_User数据访问方法声明
        /// <summary>
        /// This follows the same write contract for user entities. The result of the matching list
        /// method is filled by PopulateWeldeNex_UserEntity.
        /// </summary>
        public  abstract int  WeldeNex_UserInsertUpdateDelete(WeldeNex_UserEntity fam);

        public  abstract List<WeldeNex_UserEntity>  WeldeNex_UserList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_UserType数据访问方法声明
        public  abstract int  WeldeNex_UserTypeInsertUpdateDelete(WeldeNex_UserTypeEntity fam);

        public  abstract List<WeldeNex_UserTypeEntity>  WeldeNex_UserTypeList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Actual数据访问方法声明
        public  abstract int  WeldeNex_ActualInsertUpdateDelete(WeldeNex_ActualEntity fam);

        public  abstract List<WeldeNex_ActualEntity>  WeldeNex_ActualList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_CommendGp数据访问方法声明
        public  abstract int  WeldeNex_CommendGpInsertUpdateDelete(WeldeNex_CommendGpEntity fam);

        public  abstract List<WeldeNex_CommendGpEntity>  WeldeNex_CommendGpList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Title数据访问方法声明
        public  abstract int  WeldeNex_TitleInsertUpdateDelete(WeldeNex_TitleEntity fam);

        public  abstract List<WeldeNex_TitleEntity>  WeldeNex_TitleList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_ValidateGp数据访问方法声明
        public  abstract int  WeldeNex_ValidateGpInsertUpdateDelete(WeldeNex_ValidateGpEntity fam);

        public  abstract List<WeldeNex_ValidateGpEntity>  WeldeNex_ValidateGpList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_History数据访问方法声明
        public  abstract int  WeldeNex_HistoryInsertUpdateDelete(WeldeNex_HistoryEntity fam);

        public  abstract List<WeldeNex_HistoryEntity>  WeldeNex_HistoryList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Menu数据访问方法声明
        public  abstract int  WeldeNex_MenuInsertUpdateDelete(WeldeNex_MenuEntity fam);

        public  abstract List<WeldeNex_MenuEntity>  WeldeNex_MenuList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Admin数据访问方法声明
        public  abstract int  WeldeNex_AdminInsertUpdateDelete(WeldeNex_AdminEntity fam);

        public  abstract List<WeldeNex_AdminEntity>  WeldeNex_AdminList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Log数据访问方法声明
        public  abstract int  WeldeNex_LogInsertUpdateDelete(WeldeNex_LogEntity fam);

        public  abstract List<WeldeNex_LogEntity>  WeldeNex_LogList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Templets数据访问方法声明
        public  abstract int  WeldeNex_TempletsInsertUpdateDelete(WeldeNex_TempletsEntity fam);

        public  abstract List<WeldeNex_TempletsEntity>  WeldeNex_TempletsList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Pattern数据访问方法声明
        public  abstract int  WeldeNex_PatternInsertUpdateDelete(WeldeNex_PatternEntity fam);

        public  abstract List<WeldeNex_PatternEntity>  WeldeNex_PatternList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Temp数据访问方法声明
        public  abstract int  WeldeNex_TempInsertUpdateDelete(WeldeNex_TempEntity fam);

        public  abstract List<WeldeNex_TempEntity>  WeldeNex_TempList(QueryParam qp, out int RecordCount);
        #endregion

        #region 表GpVip_Page数据访问方法声明
        /// <summary>
        /// The last table pair follows the same contract. Its rows are built by
        /// PopulateWeldeNex_PageEntity.
        /// </summary>
        public  abstract int  WeldeNex_PageInsertUpdateDelete(WeldeNex_PageEntity fam);

        public  abstract List<WeldeNex_PageEntity>  WeldeNex_PageList(QueryParam qp, out int RecordCount);
        #endregion
        
        /// <summary>
        /// This is the untyped counterpart of the per-table list methods. It returns rows in a
        /// DataView, with no entity mapping, and gives the total through the same out RecordCount
        /// convention.
        /// </summary>
        public abstract DataView GetViewList(QueryParam qp, out int RecordCount);

        /// <summary>
        /// The table, the column list and the filter column all arrive as plain strings, so one
        /// implementation can serve any table. The method returns a single string result whose
        /// format the subclass defines.
        /// </summary>
        public abstract string get_table_fileds(string table_name, string table_fileds, string where_fileds, string where_value);

        /// <summary>
        /// This takes a table name, a pre-built column/value text and a filter text, and returns an
        /// int defined by the subclass. Callers supply the text of each part themselves.
        /// </summary>
        public abstract int Update_Table_Fileds(string Table, string Table_FiledsValue, string Wheres);

        /// <summary>
        /// The table, ID column and sort column are passed by name, so one method can reorder rows
        /// in any table with an ID and a sort field. isUp chooses the direction for the row
        /// identified by id with current sort value sortid. Nothing is returned, so callers cannot
        /// see whether a swap happened.
        /// </summary>
        public abstract void ChangeSort(int id, int sortid, bool isUp, string tableName, string idFieldName, string SortFieldName);

        /// <summary>
        /// All inputs come in one DbBatchOperateQp object, and the method returns nothing. Any
        /// failure can only surface as an exception from the subclass.
        /// </summary>
        public abstract void batchDbOperate(DbBatchOperateQp qp);

        /// <summary>
        /// This runs caller-supplied SQL text and returns a string. The subclass decides what that
        /// string holds.
        /// </summary>
        public abstract string execSQL(string sql);
        #region 构造实体方法

        #region 表GpVip_New菜单实体方法
        /// <summary>
        /// Builds one entity from the reader's current row, so the caller must have already
        /// advanced the reader with Read(). Only the keys of Fileds matter here and the values are
        /// never read. A property is set only when its column name is a key and the row's value is
        /// not DBNull. Every other property keeps the default from the entity's constructor.
        /// </summary>
        protected WeldeNex_NewEntity PopulateWeldeNex_NewEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_NewEntity WeldeNex_NewInfo = new WeldeNex_NewEntity();

            // The && short-circuits, so the reader is indexed by name only for requested columns.
            // A key that names a column absent from the result set makes the reader's name lookup
            // fail instead of being skipped, so Fileds must match the SELECT list.
            if (Fileds.ContainsKey("NewID") && !Convert.IsDBNull(dr["NewID"]))
            {
                // Convert.ToInt32 accepts any IConvertible value. Fractional numbers are rounded
                // to even, so 2.5 gives 2 and 3.5 gives 4. Text that is not an integer throws
                // FormatException, and values beyond Int32 throw OverflowException.
                WeldeNex_NewInfo.NewID = Convert.ToInt32(dr["NewID"]);
            }
            
            if (Fileds.ContainsKey("N_Title") && !Convert.IsDBNull(dr["N_Title"]))
            {
                // Trim removes leading and trailing white space, so a padded value such as "abc
                // " comes back as "abc". Inner spaces are kept.
                WeldeNex_NewInfo.N_Title = Convert.ToString(dr["N_Title"]).Trim();
            }

            if (Fileds.ContainsKey("N_Content") && !Convert.IsDBNull(dr["N_Content"]))
            {
                WeldeNex_NewInfo.N_Content = Convert.ToString(dr["N_Content"]).Trim();
            }

            if (Fileds.ContainsKey("N_Source") && !Convert.IsDBNull(dr["N_Source"]))
            {
                WeldeNex_NewInfo.N_Source = Convert.ToString(dr["N_Source"]).Trim();
            }

            if (Fileds.ContainsKey("N_DateTime") && !Convert.IsDBNull(dr["N_DateTime"]))
            {
                // N_DateTime is stored as text. If the reader returns a DateTime, Convert.ToString
                // formats it with the current thread culture, so the same row can give different
                // strings on servers with different cultures. Parse it with that same culture if a
                // date is needed.
                WeldeNex_NewInfo.N_DateTime = Convert.ToString(dr["N_DateTime"]).Trim();
            }

            if (Fileds.ContainsKey("N_Hits") && !Convert.IsDBNull(dr["N_Hits"]))
            {
                // A NULL N_Hits and an unrequested N_Hits both leave the property at its default,
                // so a caller cannot tell the two apart from the entity alone.
                WeldeNex_NewInfo.N_Hits = Convert.ToInt32(dr["N_Hits"]);
            }

            if (Fileds.ContainsKey("N_NewTypeID") && !Convert.IsDBNull(dr["N_NewTypeID"]))
            {
                WeldeNex_NewInfo.N_NewTypeID = Convert.ToInt32(dr["N_NewTypeID"]);
            }

            // The returned entity is new on each call and the reader is left on the same row.
            // Advancing or closing the reader stays the caller's job.
            return WeldeNex_NewInfo;
        }
        #endregion
        
        #region 表GpVip_NewType菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. PatternID here is spelled with a capital P.
        /// </summary>
        protected WeldeNex_NewTypeEntity PopulateWeldeNex_NewTypeEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_NewTypeEntity WeldeNex_NewTypeInfo = new WeldeNex_NewTypeEntity();

            if (Fileds.ContainsKey("NewTypeID") && !Convert.IsDBNull(dr["NewTypeID"]))
            {
                WeldeNex_NewTypeInfo.NewTypeID = Convert.ToInt32(dr["NewTypeID"]);
            }
            
            if (Fileds.ContainsKey("T_Title") && !Convert.IsDBNull(dr["T_Title"]))
            {
                WeldeNex_NewTypeInfo.T_Title = Convert.ToString(dr["T_Title"]).Trim();
            }

            if (Fileds.ContainsKey("IsShow") && !Convert.IsDBNull(dr["IsShow"]))
            {
                // Convert.ToBoolean maps a bit or bool column directly and any non-zero number to
                // true. For text it accepts only "True" or "False", ignoring case and surrounding
                // spaces, and throws FormatException for anything else, including "1".
                WeldeNex_NewTypeInfo.IsShow = Convert.ToBoolean(dr["IsShow"]);
            }

            if (Fileds.ContainsKey("SortID") && !Convert.IsDBNull(dr["SortID"]))
            {
                WeldeNex_NewTypeInfo.SortID = Convert.ToInt32(dr["SortID"]);
            }

            if (Fileds.ContainsKey("PatternID") && !Convert.IsDBNull(dr["PatternID"]))
            {
                // The key is "PatternID" with a capital P, matching the property name on this
                // entity.
                WeldeNex_NewTypeInfo.PatternID = Convert.ToInt32(dr["PatternID"]);
            }

            return WeldeNex_NewTypeInfo;
        }
        #endregion
        
        #region 表GpVip_User菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. Every one of the many columns is optional, so a
        /// narrow query can fill just a few properties.
        /// </summary>
        protected WeldeNex_UserEntity PopulateWeldeNex_UserEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_UserEntity WeldeNex_UserInfo = new WeldeNex_UserEntity();

            if (Fileds.ContainsKey("UserID") && !Convert.IsDBNull(dr["UserID"]))
            {
                WeldeNex_UserInfo.UserID = Convert.ToInt32(dr["UserID"]);
            }
            
            if (Fileds.ContainsKey("U_UserName") && !Convert.IsDBNull(dr["U_UserName"]))
            {
                WeldeNex_UserInfo.U_UserName = Convert.ToString(dr["U_UserName"]).Trim();
            }

            if (Fileds.ContainsKey("U_Pwd") && !Convert.IsDBNull(dr["U_Pwd"]))
            {
                // The stored value is trimmed like every other text column, so any leading or
                // trailing spaces in it are dropped before the caller sees it.
                WeldeNex_UserInfo.U_Pwd = Convert.ToString(dr["U_Pwd"]).Trim();
            }

            if (Fileds.ContainsKey("U_Money") && !Convert.IsDBNull(dr["U_Money"]))
            {
                // This is the culture note the other methods refer to. If the column is numeric,
                // Convert.ToString uses the current culture, so 1234.5 can come back as "1234,5"
                // where the decimal separator is a comma. Parsing the text with a different
                // culture then gives a wrong number or an error.
                WeldeNex_UserInfo.U_Money = Convert.ToString(dr["U_Money"]).Trim();
            }

            if (Fileds.ContainsKey("U_Question") && !Convert.IsDBNull(dr["U_Question"]))
            {
                WeldeNex_UserInfo.U_Question = Convert.ToString(dr["U_Question"]).Trim();
            }

            if (Fileds.ContainsKey("U_Answer") && !Convert.IsDBNull(dr["U_Answer"]))
            {
                WeldeNex_UserInfo.U_Answer = Convert.ToString(dr["U_Answer"]).Trim();
            }

            if (Fileds.ContainsKey("U_Sex") && !Convert.IsDBNull(dr["U_Sex"]))
            {
                // Like the other integer fields, U_Sex takes whatever number the column holds. The
                // method applies no range check.
                WeldeNex_UserInfo.U_Sex = Convert.ToInt32(dr["U_Sex"]);
            }

            if (Fileds.ContainsKey("U_TrueName") && !Convert.IsDBNull(dr["U_TrueName"]))
            {
                WeldeNex_UserInfo.U_TrueName = Convert.ToString(dr["U_TrueName"]).Trim();
            }

            if (Fileds.ContainsKey("U_Addr") && !Convert.IsDBNull(dr["U_Addr"]))
            {
                WeldeNex_UserInfo.U_Addr = Convert.ToString(dr["U_Addr"]).Trim();
            }

            if (Fileds.ContainsKey("U_ZipCode") && !Convert.IsDBNull(dr["U_ZipCode"]))
            {
                WeldeNex_UserInfo.U_ZipCode = Convert.ToString(dr["U_ZipCode"]).Trim();
            }

            if (Fileds.ContainsKey("U_Email") && !Convert.IsDBNull(dr["U_Email"]))
            {
                WeldeNex_UserInfo.U_Email = Convert.ToString(dr["U_Email"]).Trim();
            }

            if (Fileds.ContainsKey("U_QQ") && !Convert.IsDBNull(dr["U_QQ"]))
            {
                WeldeNex_UserInfo.U_QQ = Convert.ToString(dr["U_QQ"]).Trim();
            }

            if (Fileds.ContainsKey("U_Remart") && !Convert.IsDBNull(dr["U_Remart"]))
            {
                WeldeNex_UserInfo.U_Remart = Convert.ToString(dr["U_Remart"]).Trim();
            }

            if (Fileds.ContainsKey("U_UserTypeID") && !Convert.IsDBNull(dr["U_UserTypeID"]))
            {
                WeldeNex_UserInfo.U_UserTypeID = Convert.ToInt32(dr["U_UserTypeID"]);
            }

            if (Fileds.ContainsKey("U_LastLoginIp") && !Convert.IsDBNull(dr["U_LastLoginIp"]))
            {
                WeldeNex_UserInfo.U_LastLoginIp = Convert.ToString(dr["U_LastLoginIp"]).Trim();
            }

            if (Fileds.ContainsKey("U_LastLoginTime") && !Convert.IsDBNull(dr["U_LastLoginTime"]))
            {
                // If the column is already a DateTime, it is used unchanged. If it is text,
                // Convert.ToDateTime parses it with the current culture, so "03/04/2020" can mean
                // March or April depending on the server's settings.
                WeldeNex_UserInfo.U_LastLoginTime = Convert.ToDateTime(dr["U_LastLoginTime"]);
            }

            if (Fileds.ContainsKey("U_DueTime") && !Convert.IsDBNull(dr["U_DueTime"]))
            {
                WeldeNex_UserInfo.U_DueTime = Convert.ToDateTime(dr["U_DueTime"]);
            }

            if (Fileds.ContainsKey("U_Tel") && !Convert.IsDBNull(dr["U_Tel"]))
            {
                WeldeNex_UserInfo.U_Tel = Convert.ToString(dr["U_Tel"]).Trim();
            }

            if (Fileds.ContainsKey("U_BankNo") && !Convert.IsDBNull(dr["U_BankNo"]))
            {
                WeldeNex_UserInfo.U_BankNo = Convert.ToString(dr["U_BankNo"]).Trim();
            }

            if (Fileds.ContainsKey("U_Bank") && !Convert.IsDBNull(dr["U_Bank"]))
            {
                WeldeNex_UserInfo.U_Bank = Convert.ToString(dr["U_Bank"]).Trim();
            }

            if (Fileds.ContainsKey("U_IDCard") && !Convert.IsDBNull(dr["U_IDCard"]))
            {
                WeldeNex_UserInfo.U_IDCard = Convert.ToString(dr["U_IDCard"]).Trim();
            }

            if (Fileds.ContainsKey("U_State") && !Convert.IsDBNull(dr["U_State"]))
            {
                // U_State is read as an integer with no mapping, so the meaning of each value is
                // left to the callers.
                WeldeNex_UserInfo.U_State = Convert.ToInt32(dr["U_State"]);
            }

            if (Fileds.ContainsKey("U_JoinTime") && !Convert.IsDBNull(dr["U_JoinTime"]))
            {
                WeldeNex_UserInfo.U_JoinTime = Convert.ToDateTime(dr["U_JoinTime"]);
            }

            if (Fileds.ContainsKey("U_LoginCount") && !Convert.IsDBNull(dr["U_LoginCount"]))
            {
                WeldeNex_UserInfo.U_LoginCount = Convert.ToInt32(dr["U_LoginCount"]);
            }

            if (Fileds.ContainsKey("U_Content") && !Convert.IsDBNull(dr["U_Content"]))
            {
                WeldeNex_UserInfo.U_Content = Convert.ToString(dr["U_Content"]).Trim();
            }

            if (Fileds.ContainsKey("U_IsSign") && !Convert.IsDBNull(dr["U_IsSign"]))
            {
                // This follows the same ToBoolean rules as IsShow in
                // PopulateWeldeNex_NewTypeEntity: numbers are judged zero or non-zero, and text
                // must read True or False.
                WeldeNex_UserInfo.U_IsSign = Convert.ToBoolean(dr["U_IsSign"]);
            }

            if (Fileds.ContainsKey("U_IsCheck") && !Convert.IsDBNull(dr["U_IsCheck"]))
            {
                WeldeNex_UserInfo.U_IsCheck = Convert.ToBoolean(dr["U_IsCheck"]);
            }

            return WeldeNex_UserInfo;
        }
        #endregion
        
        #region 表GpVip_UserType菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. U_Profit and U_Price stay text, so the culture
        /// note on U_Money applies to them too.
        /// </summary>
        protected WeldeNex_UserTypeEntity PopulateWeldeNex_UserTypeEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_UserTypeEntity WeldeNex_UserTypeInfo = new WeldeNex_UserTypeEntity();

            if (Fileds.ContainsKey("UserTypeID") && !Convert.IsDBNull(dr["UserTypeID"]))
            {
                // This is the only key column here and is converted to int. Every other text
                // column below is trimmed.
                WeldeNex_UserTypeInfo.UserTypeID = Convert.ToInt32(dr["UserTypeID"]);
            }
            
            if (Fileds.ContainsKey("U_TypeName") && !Convert.IsDBNull(dr["U_TypeName"]))
            {
                WeldeNex_UserTypeInfo.U_TypeName = Convert.ToString(dr["U_TypeName"]).Trim();
            }

            if (Fileds.ContainsKey("U_GpCount") && !Convert.IsDBNull(dr["U_GpCount"]))
            {
                // U_GpCount goes through Convert.ToInt32, so a decimal column such as 4.5 is
                // rounded to even, giving 4.
                WeldeNex_UserTypeInfo.U_GpCount = Convert.ToInt32(dr["U_GpCount"]);
            }

            if (Fileds.ContainsKey("U_Profit") && !Convert.IsDBNull(dr["U_Profit"]))
            {
                WeldeNex_UserTypeInfo.U_Profit = Convert.ToString(dr["U_Profit"]).Trim();
            }

            if (Fileds.ContainsKey("U_Price") && !Convert.IsDBNull(dr["U_Price"]))
            {
                WeldeNex_UserTypeInfo.U_Price = Convert.ToString(dr["U_Price"]).Trim();
            }

            if (Fileds.ContainsKey("U_Level") && !Convert.IsDBNull(dr["U_Level"]))
            {
                WeldeNex_UserTypeInfo.U_Level = Convert.ToInt32(dr["U_Level"]);
            }

            return WeldeNex_UserTypeInfo;
        }
        #endregion
        
        #region 表GpVip_Actual菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. Apart from the ID, every column is kept as text.
        /// </summary>
        protected WeldeNex_ActualEntity PopulateWeldeNex_ActualEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_ActualEntity WeldeNex_ActualInfo = new WeldeNex_ActualEntity();

            if (Fileds.ContainsKey("ActualID") && !Convert.IsDBNull(dr["ActualID"]))
            {
                // The ID follows the integer rules of PopulateWeldeNex_NewEntity. A NULL ID leaves
                // it at its default, which may be indistinguishable from a real ID of that value.
                WeldeNex_ActualInfo.ActualID = Convert.ToInt32(dr["ActualID"]);
            }
            
            if (Fileds.ContainsKey("A_GpName") && !Convert.IsDBNull(dr["A_GpName"]))
            {
                WeldeNex_ActualInfo.A_GpName = Convert.ToString(dr["A_GpName"]).Trim();
            }

            if (Fileds.ContainsKey("A_GpCode") && !Convert.IsDBNull(dr["A_GpCode"]))
            {
                WeldeNex_ActualInfo.A_GpCode = Convert.ToString(dr["A_GpCode"]).Trim();
            }

            if (Fileds.ContainsKey("A_BuyTime") && !Convert.IsDBNull(dr["A_BuyTime"]))
            {
                // A_BuyTime is stored as text, so the current-culture formatting described at
                // N_DateTime applies when the column is a date.
                WeldeNex_ActualInfo.A_BuyTime = Convert.ToString(dr["A_BuyTime"]).Trim();
            }

            if (Fileds.ContainsKey("A_CountDay") && !Convert.IsDBNull(dr["A_CountDay"]))
            {
                WeldeNex_ActualInfo.A_CountDay = Convert.ToString(dr["A_CountDay"]).Trim();
            }

            if (Fileds.ContainsKey("A_Profit") && !Convert.IsDBNull(dr["A_Profit"]))
            {
                WeldeNex_ActualInfo.A_Profit = Convert.ToString(dr["A_Profit"]).Trim();
            }

            return WeldeNex_ActualInfo;
        }
        #endregion
        
        #region 表GpVip_CommendGp菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. All columns except the ID are kept as trimmed
        /// text, including C_Time and C_Count.
        /// </summary>
        protected WeldeNex_CommendGpEntity PopulateWeldeNex_CommendGpEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_CommendGpEntity WeldeNex_CommendGpInfo = new WeldeNex_CommendGpEntity();

            if (Fileds.ContainsKey("CommendGpID") && !Convert.IsDBNull(dr["CommendGpID"]))
            {
                // The ID is the only integer here. Callers needing numeric C_Count values must
                // parse the trimmed text themselves.
                WeldeNex_CommendGpInfo.CommendGpID = Convert.ToInt32(dr["CommendGpID"]);
            }
            
            if (Fileds.ContainsKey("C_GpNameO") && !Convert.IsDBNull(dr["C_GpNameO"]))
            {
                WeldeNex_CommendGpInfo.C_GpNameO = Convert.ToString(dr["C_GpNameO"]).Trim();
            }

            if (Fileds.ContainsKey("C_TypeO") && !Convert.IsDBNull(dr["C_TypeO"]))
            {
                WeldeNex_CommendGpInfo.C_TypeO = Convert.ToString(dr["C_TypeO"]).Trim();
            }

            if (Fileds.ContainsKey("C_GpNameT") && !Convert.IsDBNull(dr["C_GpNameT"]))
            {
                WeldeNex_CommendGpInfo.C_GpNameT = Convert.ToString(dr["C_GpNameT"]).Trim();
            }

            if (Fileds.ContainsKey("C_TypeT") && !Convert.IsDBNull(dr["C_TypeT"]))
            {
                WeldeNex_CommendGpInfo.C_TypeT = Convert.ToString(dr["C_TypeT"]).Trim();
            }

            if (Fileds.ContainsKey("C_GpNameS") && !Convert.IsDBNull(dr["C_GpNameS"]))
            {
                WeldeNex_CommendGpInfo.C_GpNameS = Convert.ToString(dr["C_GpNameS"]).Trim();
            }

            if (Fileds.ContainsKey("C_TypeS") && !Convert.IsDBNull(dr["C_TypeS"]))
            {
                WeldeNex_CommendGpInfo.C_TypeS = Convert.ToString(dr["C_TypeS"]).Trim();
            }

            if (Fileds.ContainsKey("C_Time") && !Convert.IsDBNull(dr["C_Time"]))
            {
                WeldeNex_CommendGpInfo.C_Time = Convert.ToString(dr["C_Time"]).Trim();
            }

            if (Fileds.ContainsKey("C_Count") && !Convert.IsDBNull(dr["C_Count"]))
            {
                // C_Count is held as a string even though it reads like a count. An empty string
                // after Trim is a possible result, not null.
                WeldeNex_CommendGpInfo.C_Count = Convert.ToString(dr["C_Count"]).Trim();
            }

            return WeldeNex_CommendGpInfo;
        }
        #endregion
        
        #region 表GpVip_Title菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_TitleEntity PopulateWeldeNex_TitleEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_TitleEntity WeldeNex_TitleInfo = new WeldeNex_TitleEntity();

            if (Fileds.ContainsKey("TitleID") && !Convert.IsDBNull(dr["TitleID"]))
            {
                WeldeNex_TitleInfo.TitleID = Convert.ToInt32(dr["TitleID"]);
            }
            
            if (Fileds.ContainsKey("T_DateTime") && !Convert.IsDBNull(dr["T_DateTime"]))
            {
                // T_DateTime is text, so the culture note on N_DateTime applies.
                WeldeNex_TitleInfo.T_DateTime = Convert.ToString(dr["T_DateTime"]).Trim();
            }

            if (Fileds.ContainsKey("T_Content") && !Convert.IsDBNull(dr["T_Content"]))
            {
                WeldeNex_TitleInfo.T_Content = Convert.ToString(dr["T_Content"]).Trim();
            }

            return WeldeNex_TitleInfo;
        }
        #endregion
        
        #region 表GpVip_ValidateGp菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. Buy and sell times and amounts are kept as text,
        /// so callers must parse them before doing any arithmetic.
        /// </summary>
        protected WeldeNex_ValidateGpEntity PopulateWeldeNex_ValidateGpEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_ValidateGpEntity WeldeNex_ValidateGpInfo = new WeldeNex_ValidateGpEntity();

            if (Fileds.ContainsKey("ValidateGpID") && !Convert.IsDBNull(dr["ValidateGpID"]))
            {
                WeldeNex_ValidateGpInfo.ValidateGpID = Convert.ToInt32(dr["ValidateGpID"]);
            }
            
            if (Fileds.ContainsKey("V_GpName") && !Convert.IsDBNull(dr["V_GpName"]))
            {
                WeldeNex_ValidateGpInfo.V_GpName = Convert.ToString(dr["V_GpName"]).Trim();
            }

            if (Fileds.ContainsKey("V_GpCode") && !Convert.IsDBNull(dr["V_GpCode"]))
            {
                WeldeNex_ValidateGpInfo.V_GpCode = Convert.ToString(dr["V_GpCode"]).Trim();
            }

            if (Fileds.ContainsKey("V_BuyTime") && !Convert.IsDBNull(dr["V_BuyTime"]))
            {
                WeldeNex_ValidateGpInfo.V_BuyTime = Convert.ToString(dr["V_BuyTime"]).Trim();
            }

            if (Fileds.ContainsKey("V_BuyMoney") && !Convert.IsDBNull(dr["V_BuyMoney"]))
            {
                WeldeNex_ValidateGpInfo.V_BuyMoney = Convert.ToString(dr["V_BuyMoney"]).Trim();
            }

            if (Fileds.ContainsKey("V_SellTime") && !Convert.IsDBNull(dr["V_SellTime"]))
            {
                WeldeNex_ValidateGpInfo.V_SellTime = Convert.ToString(dr["V_SellTime"]).Trim();
            }

            if (Fileds.ContainsKey("V_SellMoney") && !Convert.IsDBNull(dr["V_SellMoney"]))
            {
                WeldeNex_ValidateGpInfo.V_SellMoney = Convert.ToString(dr["V_SellMoney"]).Trim();
            }

            if (Fileds.ContainsKey("V_Type") && !Convert.IsDBNull(dr["V_Type"]))
            {
                WeldeNex_ValidateGpInfo.V_Type = Convert.ToString(dr["V_Type"]).Trim();
            }

            if (Fileds.ContainsKey("V_GetUp") && !Convert.IsDBNull(dr["V_GetUp"]))
            {
                WeldeNex_ValidateGpInfo.V_GetUp = Convert.ToString(dr["V_GetUp"]).Trim();
            }

            if (Fileds.ContainsKey("V_TitleID") && !Convert.IsDBNull(dr["V_TitleID"]))
            {
                // Apart from ValidateGpID, this is the only column converted to int in this
                // entity, so the integer conversion rules apply to it.
                WeldeNex_ValidateGpInfo.V_TitleID = Convert.ToInt32(dr["V_TitleID"]);
            }

            return WeldeNex_ValidateGpInfo;
        }
        #endregion
        
        #region 表GpVip_History菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. All columns except the ID are kept as trimmed
        /// text.
        /// </summary>
        protected WeldeNex_HistoryEntity PopulateWeldeNex_HistoryEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_HistoryEntity WeldeNex_HistoryInfo = new WeldeNex_HistoryEntity();

            if (Fileds.ContainsKey("HistoryID") && !Convert.IsDBNull(dr["HistoryID"]))
            {
                WeldeNex_HistoryInfo.HistoryID = Convert.ToInt32(dr["HistoryID"]);
            }
            
            if (Fileds.ContainsKey("H_GpName") && !Convert.IsDBNull(dr["H_GpName"]))
            {
                WeldeNex_HistoryInfo.H_GpName = Convert.ToString(dr["H_GpName"]).Trim();
            }

            if (Fileds.ContainsKey("H_GpCode") && !Convert.IsDBNull(dr["H_GpCode"]))
            {
                WeldeNex_HistoryInfo.H_GpCode = Convert.ToString(dr["H_GpCode"]).Trim();
            }

            if (Fileds.ContainsKey("H_Time") && !Convert.IsDBNull(dr["H_Time"]))
            {
                WeldeNex_HistoryInfo.H_Time = Convert.ToString(dr["H_Time"]).Trim();
            }

            if (Fileds.ContainsKey("H_Type") && !Convert.IsDBNull(dr["H_Type"]))
            {
                WeldeNex_HistoryInfo.H_Type = Convert.ToString(dr["H_Type"]).Trim();
            }

            if (Fileds.ContainsKey("H_Goup") && !Convert.IsDBNull(dr["H_Goup"]))
            {
                // H_Goup is read under exactly this key spelling, so a Fileds key spelled
                // differently leaves the property unset.
                WeldeNex_HistoryInfo.H_Goup = Convert.ToString(dr["H_Goup"]).Trim();
            }

            return WeldeNex_HistoryInfo;
        }
        #endregion
        
        #region 表GpVip_Menu菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_MenuEntity PopulateWeldeNex_MenuEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_MenuEntity WeldeNex_MenuInfo = new WeldeNex_MenuEntity();

            if (Fileds.ContainsKey("MenuID") && !Convert.IsDBNull(dr["MenuID"]))
            {
                WeldeNex_MenuInfo.MenuID = Convert.ToInt32(dr["MenuID"]);
            }
            
            if (Fileds.ContainsKey("M_Name") && !Convert.IsDBNull(dr["M_Name"]))
            {
                WeldeNex_MenuInfo.M_Name = Convert.ToString(dr["M_Name"]).Trim();
            }

            if (Fileds.ContainsKey("M_Html") && !Convert.IsDBNull(dr["M_Html"]))
            {
                // M_Html is trimmed like any text column. Surrounding white space is removed,
                // while markup inside is kept as stored.
                WeldeNex_MenuInfo.M_Html = Convert.ToString(dr["M_Html"]).Trim();
            }

            return WeldeNex_MenuInfo;
        }
        #endregion
        
        #region 表GpVip_Admin菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_AdminEntity PopulateWeldeNex_AdminEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_AdminEntity WeldeNex_AdminInfo = new WeldeNex_AdminEntity();

            if (Fileds.ContainsKey("AdminID") && !Convert.IsDBNull(dr["AdminID"]))
            {
                WeldeNex_AdminInfo.AdminID = Convert.ToInt32(dr["AdminID"]);
            }
            
            if (Fileds.ContainsKey("A_UserName") && !Convert.IsDBNull(dr["A_UserName"]))
            {
                WeldeNex_AdminInfo.A_UserName = Convert.ToString(dr["A_UserName"]).Trim();
            }

            if (Fileds.ContainsKey("A_PassWord") && !Convert.IsDBNull(dr["A_PassWord"]))
            {
                // The value is returned exactly as stored apart from trimming. This method does no
                // hashing or comparison.
                WeldeNex_AdminInfo.A_PassWord = Convert.ToString(dr["A_PassWord"]).Trim();
            }

            return WeldeNex_AdminInfo;
        }
        #endregion
        
        #region 表GpVip_Log菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity. L_Time is a string property, so the culture note
        /// on N_DateTime applies.
        /// </summary>
        protected WeldeNex_LogEntity PopulateWeldeNex_LogEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_LogEntity WeldeNex_LogInfo = new WeldeNex_LogEntity();

            if (Fileds.ContainsKey("LogID") && !Convert.IsDBNull(dr["LogID"]))
            {
                WeldeNex_LogInfo.LogID = Convert.ToInt32(dr["LogID"]);
            }
            
            if (Fileds.ContainsKey("L_IP") && !Convert.IsDBNull(dr["L_IP"]))
            {
                WeldeNex_LogInfo.L_IP = Convert.ToString(dr["L_IP"]).Trim();
            }

            if (Fileds.ContainsKey("L_Time") && !Convert.IsDBNull(dr["L_Time"]))
            {
                WeldeNex_LogInfo.L_Time = Convert.ToString(dr["L_Time"]).Trim();
            }

            if (Fileds.ContainsKey("L_Aid") && !Convert.IsDBNull(dr["L_Aid"]))
            {
                // L_Aid is the only integer besides LogID here and follows the same ToInt32 rules.
                WeldeNex_LogInfo.L_Aid = Convert.ToInt32(dr["L_Aid"]);
            }

            return WeldeNex_LogInfo;
        }
        #endregion
        
        #region 表GpVip_Templets菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_TempletsEntity PopulateWeldeNex_TempletsEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_TempletsEntity WeldeNex_TempletsInfo = new WeldeNex_TempletsEntity();

            if (Fileds.ContainsKey("TempletsID") && !Convert.IsDBNull(dr["TempletsID"]))
            {
                WeldeNex_TempletsInfo.TempletsID = Convert.ToInt32(dr["TempletsID"]);
            }
            
            if (Fileds.ContainsKey("T_Name") && !Convert.IsDBNull(dr["T_Name"]))
            {
                WeldeNex_TempletsInfo.T_Name = Convert.ToString(dr["T_Name"]).Trim();
            }

            if (Fileds.ContainsKey("T_Path") && !Convert.IsDBNull(dr["T_Path"]))
            {
                WeldeNex_TempletsInfo.T_Path = Convert.ToString(dr["T_Path"]).Trim();
            }

            if (Fileds.ContainsKey("T_IsOpen") && !Convert.IsDBNull(dr["T_IsOpen"]))
            {
                // T_IsOpen follows the ToBoolean rules described at IsShow.
                WeldeNex_TempletsInfo.T_IsOpen = Convert.ToBoolean(dr["T_IsOpen"]);
            }

            if (Fileds.ContainsKey("T_Info") && !Convert.IsDBNull(dr["T_Info"]))
            {
                WeldeNex_TempletsInfo.T_Info = Convert.ToString(dr["T_Info"]).Trim();
            }

            return WeldeNex_TempletsInfo;
        }
        #endregion
        
        #region 表GpVip_Pattern菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_PatternEntity PopulateWeldeNex_PatternEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_PatternEntity WeldeNex_PatternInfo = new WeldeNex_PatternEntity();

            // The key checked is "patternID" with a lower-case p, unlike "PatternID" in
            // PopulateWeldeNex_NewTypeEntity. With a case-sensitive dictionary, the caller must use
            // this exact spelling or the ID stays at its default.
            if (Fileds.ContainsKey("patternID") && !Convert.IsDBNull(dr["patternID"]))
            {
                // The entity property itself is also named patternID, so both the dictionary key
                // and the reader column use the lower-case spelling.
                WeldeNex_PatternInfo.patternID = Convert.ToInt32(dr["patternID"]);
            }
            
            if (Fileds.ContainsKey("P_Name") && !Convert.IsDBNull(dr["P_Name"]))
            {
                WeldeNex_PatternInfo.P_Name = Convert.ToString(dr["P_Name"]).Trim();
            }

            if (Fileds.ContainsKey("P_Url") && !Convert.IsDBNull(dr["P_Url"]))
            {
                WeldeNex_PatternInfo.P_Url = Convert.ToString(dr["P_Url"]).Trim();
            }

            if (Fileds.ContainsKey("P_Count") && !Convert.IsDBNull(dr["P_Count"]))
            {
                // P_Count follows the ToInt32 rules. The other pattern columns are kept as trimmed
                // text and used here as plain strings.
                WeldeNex_PatternInfo.P_Count = Convert.ToInt32(dr["P_Count"]);
            }

            if (Fileds.ContainsKey("P_ReqType") && !Convert.IsDBNull(dr["P_ReqType"]))
            {
                WeldeNex_PatternInfo.P_ReqType = Convert.ToString(dr["P_ReqType"]).Trim();
            }

            if (Fileds.ContainsKey("P_Encode") && !Convert.IsDBNull(dr["P_Encode"]))
            {
                WeldeNex_PatternInfo.P_Encode = Convert.ToString(dr["P_Encode"]).Trim();
            }

            if (Fileds.ContainsKey("P_Linkspt") && !Convert.IsDBNull(dr["P_Linkspt"]))
            {
                WeldeNex_PatternInfo.P_Linkspt = Convert.ToString(dr["P_Linkspt"]).Trim();
            }

            if (Fileds.ContainsKey("P_Titlept") && !Convert.IsDBNull(dr["P_Titlept"]))
            {
                WeldeNex_PatternInfo.P_Titlept = Convert.ToString(dr["P_Titlept"]).Trim();
            }

            if (Fileds.ContainsKey("P_Contentpt") && !Convert.IsDBNull(dr["P_Contentpt"]))
            {
                WeldeNex_PatternInfo.P_Contentpt = Convert.ToString(dr["P_Contentpt"]).Trim();
            }

            if (Fileds.ContainsKey("P_DateFormat") && !Convert.IsDBNull(dr["P_DateFormat"]))
            {
                // P_DateFormat is stored and returned as text. This method never applies it to any
                // value.
                WeldeNex_PatternInfo.P_DateFormat = Convert.ToString(dr["P_DateFormat"]).Trim();
            }

            if (Fileds.ContainsKey("P_IsDelLink") && !Convert.IsDBNull(dr["P_IsDelLink"]))
            {
                // P_IsDelLink follows the same ToBoolean rules as IsShow.
                WeldeNex_PatternInfo.P_IsDelLink = Convert.ToBoolean(dr["P_IsDelLink"]);
            }

            return WeldeNex_PatternInfo;
        }
        #endregion
        
        #region 表GpVip_Temp菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_TempEntity PopulateWeldeNex_TempEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_TempEntity WeldeNex_TempInfo = new WeldeNex_TempEntity();

            if (Fileds.ContainsKey("TempID") && !Convert.IsDBNull(dr["TempID"]))
            {
                WeldeNex_TempInfo.TempID = Convert.ToInt32(dr["TempID"]);
            }
            
            if (Fileds.ContainsKey("T_FieldName") && !Convert.IsDBNull(dr["T_FieldName"]))
            {
                WeldeNex_TempInfo.T_FieldName = Convert.ToString(dr["T_FieldName"]).Trim();
            }

            if (Fileds.ContainsKey("T_Value") && !Convert.IsDBNull(dr["T_Value"]))
            {
                WeldeNex_TempInfo.T_Value = Convert.ToString(dr["T_Value"]).Trim();
            }

            // Both this entity and the Templets entity read a column named T_Info. The check is
            // against this call's Fileds and reader only, so the two never mix.
            if (Fileds.ContainsKey("T_Info") && !Convert.IsDBNull(dr["T_Info"]))
            {
                WeldeNex_TempInfo.T_Info = Convert.ToString(dr["T_Info"]).Trim();
            }

            return WeldeNex_TempInfo;
        }
        #endregion
        
        #region 表GpVip_Page菜单实体方法
        /// <summary>
        /// Same rules as PopulateWeldeNex_NewEntity.
        /// </summary>
        protected WeldeNex_PageEntity PopulateWeldeNex_PageEntity(IDataReader dr, Dictionary<string, string> Fileds)
        {
            WeldeNex_PageEntity WeldeNex_PageInfo = new WeldeNex_PageEntity();

            if (Fileds.ContainsKey("PageID") && !Convert.IsDBNull(dr["PageID"]))
            {
                WeldeNex_PageInfo.PageID = Convert.ToInt32(dr["PageID"]);
            }
            
            if (Fileds.ContainsKey("P_Path") && !Convert.IsDBNull(dr["P_Path"]))
            {
                WeldeNex_PageInfo.P_Path = Convert.ToString(dr["P_Path"]).Trim();
            }

            if (Fileds.ContainsKey("P_TempPath") && !Convert.IsDBNull(dr["P_TempPath"]))
            {
                WeldeNex_PageInfo.P_TempPath = Convert.ToString(dr["P_TempPath"]).Trim();
            }

            if (Fileds.ContainsKey("P_Title") && !Convert.IsDBNull(dr["P_Title"]))
            {
                WeldeNex_PageInfo.P_Title = Convert.ToString(dr["P_Title"]).Trim();
            }

            if (Fileds.ContainsKey("P_Keywords") && !Convert.IsDBNull(dr["P_Keywords"]))
            {
                WeldeNex_PageInfo.P_Keywords = Convert.ToString(dr["P_Keywords"]).Trim();
            }

            if (Fileds.ContainsKey("P_Description") && !Convert.IsDBNull(dr["P_Description"]))
            {
                WeldeNex_PageInfo.P_Description = Convert.ToString(dr["P_Description"]).Trim();
            }

            if (Fileds.ContainsKey("P_Content") && !Convert.IsDBNull(dr["P_Content"]))
            {
                // P_Content is trimmed like the other text columns, so leading and trailing white
                // space in stored page content is lost.
                WeldeNex_PageInfo.P_Content = Convert.ToString(dr["P_Content"]).Trim();
            }

            if (Fileds.ContainsKey("P_IsOnTemp") && !Convert.IsDBNull(dr["P_IsOnTemp"]))
            {
                // P_IsOnTemp follows the ToBoolean rules described at IsShow.
                WeldeNex_PageInfo.P_IsOnTemp = Convert.ToBoolean(dr["P_IsOnTemp"]);
            }

            // As in every Populate method, unrequested or NULL columns leave their properties at
            // the entity's defaults.
            return WeldeNex_PageInfo;
        }
        #endregion
        
        #endregion
    }
}
