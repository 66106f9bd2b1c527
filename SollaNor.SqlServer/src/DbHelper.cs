/*
 * Implements DataProvider for SQL Server. Each entity has a write method that sends all its fields
 * to a dbo.<Entity>_InsertUpdateDelete stored procedure and returns the procedure's scalar result.
 * Each entity also has a list method that pairs a base-class populate method with GetRecordList,
 * which pages through VeldavioPage. Every call opens its own connection from GetSqlConnection,
 * using the string chosen at construction, and closes it before returning, so calls share no
 * connection state. The common section runs text commands for single-value reads, updates, sort
 * swaps and batch statements built elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using SollaNor.AbstractDAL;
using SollaNor.Model;
using SollaNor.Common;
using SollaNor.Config;
namespace SollaNor.SqlServer
{
    public class DbHelper : DataProvider
    {
         /// <summary>
         /// Connection string used by every command; a constructor sets it once and nothing changes
         /// it afterwards.
         /// </summary>
         private string ConnString = string.Empty;

        /// <summary>
        /// 默认数据库
        /// </summary>
        public DbHelper()
        {
            // The parameterless form reads BaseConfig.ConStr when the instance is built, so a
            // later change to that setting does not reach existing instances.
            ConnString = SollaNor.Config.BaseConfig.ConStr;
        }
        /// <summary>
        /// 可选数据库
        /// </summary>
        /// <param name="strConn"></param>
        public DbHelper(string strConn)
        {
            // Lets a caller point one instance at another database; the string is stored as given
            // and is checked only when a connection is created or opened.
            ConnString = strConn;
        }
        public SqlConnection GetSqlConnection()
        {
            // The connection is built but not opened; callers open it inside their using blocks.
            // Any exception from the constructor is replaced by an Exception with a fixed message.
            try {
                return(new SqlConnection(ConnString));
            }catch { throw(new Exception("没有提供数据庫连接字符串！")); };
        }

		#region /////  WeldeNex_New数据操作语句,需要连GpVip_NewType  /////
        /// <summary>
        /// 添加修改GpVip_New记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_NewInsertUpdateDelete(WeldeNex_NewEntity fam)
        {
            // -1 is only a starting value. A completed command replaces it with the scalar result,
            // and a failing one leaves the method by exception, so a finished call never returns
            // -1.
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The procedure name and every @ name must match the procedure's declared
                // parameters, because stored procedure arguments are bound by name.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_New_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The action goes as the text of DataTable_Action_.ToString(), and the procedure
                // picks the operation from that text; every write method in this class sends this
                // same first parameter.
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@NewID", SqlDbType.Int).Value = fam.NewID;
                // A null string property leaves Value null, which ADO.NET does not send at all, so
                // the procedure's default applies for that parameter or the call fails. Only the
                // user method maps its empty dates to DBNull.Value.
                cmd.Parameters.Add("@N_Title", SqlDbType.NVarChar).Value = fam.N_Title;
                cmd.Parameters.Add("@N_Content", SqlDbType.NText).Value = fam.N_Content;
                cmd.Parameters.Add("@N_Source", SqlDbType.NVarChar).Value = fam.N_Source;
                // N_DateTime goes as VarChar text rather than a date type, so the procedure
                // receives whatever format the entity holds.
                cmd.Parameters.Add("@N_DateTime", SqlDbType.VarChar).Value = fam.N_DateTime;
                cmd.Parameters.Add("@N_Hits", SqlDbType.Int).Value = fam.N_Hits;
                cmd.Parameters.Add("@N_NewTypeID", SqlDbType.Int).Value = fam.N_NewTypeID;
                SqlConn.Open();
                // ExecuteScalar reads the first column of the first row. No row gives null, which
                // Convert.ToInt32 turns into 0; a NULL value arrives as DBNull and makes the
                // conversion throw.
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_New列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_NewEntity> WeldeNex_NewList(QueryParam qp, out int RecordCount)
        {
            // The delegate wraps this entity's base-class populate method. GetRecordList calls it
            // once per row and fills RecordCount from the procedure's second result set.
            PopulateDelegate<WeldeNex_NewEntity> pd = new PopulateDelegate<WeldeNex_NewEntity>(base.PopulateWeldeNex_NewEntity);
            return GetRecordList<WeldeNex_NewEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_NewType数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_NewType记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_NewTypeInsertUpdateDelete(WeldeNex_NewTypeEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Follows the same flow as the news write: one procedure call whose scalar result
                // passes through Convert.ToInt32, so an empty result gives 0.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_NewType_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@NewTypeID", SqlDbType.Int).Value = fam.NewTypeID;
                cmd.Parameters.Add("@T_Title", SqlDbType.NVarChar).Value = fam.T_Title;
                // IsShow is sent as Bit, so true and false arrive as 1 and 0.
                cmd.Parameters.Add("@IsShow", SqlDbType.Bit).Value = fam.IsShow;
                cmd.Parameters.Add("@SortID", SqlDbType.Int).Value = fam.SortID;
                // PatternID is sent as a plain int; this method does not look up the pattern
                // record itself.
                cmd.Parameters.Add("@PatternID", SqlDbType.Int).Value = fam.PatternID;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_NewType列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_NewTypeEntity> WeldeNex_NewTypeList(QueryParam qp, out int RecordCount)
        {
            // Rows become WeldeNex_NewTypeEntity objects through the base populate method, while
            // paging and filtering come entirely from qp.
            PopulateDelegate<WeldeNex_NewTypeEntity> pd = new PopulateDelegate<WeldeNex_NewTypeEntity>(base.PopulateWeldeNex_NewTypeEntity);
            return GetRecordList<WeldeNex_NewTypeEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_User数据操作语句,需要连GpVip_UserType  /////
        /// <summary>
        /// 添加修改GpVip_User记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_UserInsertUpdateDelete(WeldeNex_UserEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // This is the largest parameter set in the class. Every field of the entity is
                // sent on each call, whatever the action.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_User_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = fam.UserID;
                cmd.Parameters.Add("@U_UserName", SqlDbType.NVarChar).Value = fam.U_UserName;
                cmd.Parameters.Add("@U_Pwd", SqlDbType.NVarChar).Value = fam.U_Pwd;
                // U_Money is sent as NVarChar, so the value travels as text exactly as the entity
                // holds it.
                cmd.Parameters.Add("@U_Money", SqlDbType.NVarChar).Value = fam.U_Money;
                cmd.Parameters.Add("@U_Question", SqlDbType.NVarChar).Value = fam.U_Question;
                cmd.Parameters.Add("@U_Answer", SqlDbType.NVarChar).Value = fam.U_Answer;
                cmd.Parameters.Add("@U_Sex", SqlDbType.Int).Value = fam.U_Sex;
                cmd.Parameters.Add("@U_TrueName", SqlDbType.NVarChar).Value = fam.U_TrueName;
                cmd.Parameters.Add("@U_Addr", SqlDbType.NVarChar).Value = fam.U_Addr;
                cmd.Parameters.Add("@U_ZipCode", SqlDbType.NVarChar).Value = fam.U_ZipCode;
                cmd.Parameters.Add("@U_Email", SqlDbType.NVarChar).Value = fam.U_Email;
                cmd.Parameters.Add("@U_QQ", SqlDbType.NVarChar).Value = fam.U_QQ;
                cmd.Parameters.Add("@U_Remart", SqlDbType.NText).Value = fam.U_Remart;
                cmd.Parameters.Add("@U_UserTypeID", SqlDbType.Int).Value = fam.U_UserTypeID;
                cmd.Parameters.Add("@U_LastLoginIp", SqlDbType.NVarChar).Value = fam.U_LastLoginIp;
                // Empty nullable dates become DBNull.Value, so the parameter is still sent as SQL
                // NULL instead of being left out the way a null Value would be. Dates that are set
                // must fit the smalldatetime range, or the command fails when it runs, and they
                // are stored only to the minute.
                if (fam.U_LastLoginTime != null) { cmd.Parameters.Add("@U_LastLoginTime", SqlDbType.SmallDateTime).Value = fam.U_LastLoginTime; } else { cmd.Parameters.Add("@U_LastLoginTime", SqlDbType.SmallDateTime).Value = DBNull.Value; };
                if (fam.U_DueTime != null) { cmd.Parameters.Add("@U_DueTime", SqlDbType.SmallDateTime).Value = fam.U_DueTime; } else { cmd.Parameters.Add("@U_DueTime", SqlDbType.SmallDateTime).Value = DBNull.Value; };
                cmd.Parameters.Add("@U_Tel", SqlDbType.NVarChar).Value = fam.U_Tel;
                cmd.Parameters.Add("@U_BankNo", SqlDbType.NVarChar).Value = fam.U_BankNo;
                cmd.Parameters.Add("@U_Bank", SqlDbType.NVarChar).Value = fam.U_Bank;
                cmd.Parameters.Add("@U_IDCard", SqlDbType.NVarChar).Value = fam.U_IDCard;
                cmd.Parameters.Add("@U_State", SqlDbType.Int).Value = fam.U_State;
                // U_JoinTime follows the same null-to-DBNull rule as the two dates above.
                if (fam.U_JoinTime != null) { cmd.Parameters.Add("@U_JoinTime", SqlDbType.SmallDateTime).Value = fam.U_JoinTime; } else { cmd.Parameters.Add("@U_JoinTime", SqlDbType.SmallDateTime).Value = DBNull.Value; };
                cmd.Parameters.Add("@U_LoginCount", SqlDbType.Int).Value = fam.U_LoginCount;
                cmd.Parameters.Add("@U_Content", SqlDbType.NText).Value = fam.U_Content;
                // Both flags go as Bit values, 1 or 0.
                cmd.Parameters.Add("@U_IsSign", SqlDbType.Bit).Value = fam.U_IsSign;
                cmd.Parameters.Add("@U_IsCheck", SqlDbType.Bit).Value = fam.U_IsCheck;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_User列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_UserEntity> WeldeNex_UserList(QueryParam qp, out int RecordCount)
        {
            // Pairs PopulateWeldeNex_UserEntity with GetRecordList; the column-name dictionary
            // built there is handed to it along with each row.
            PopulateDelegate<WeldeNex_UserEntity> pd = new PopulateDelegate<WeldeNex_UserEntity>(base.PopulateWeldeNex_UserEntity);
            return GetRecordList<WeldeNex_UserEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_UserType数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_UserType记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_UserTypeInsertUpdateDelete(WeldeNex_UserTypeEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Writes one user-type row through its procedure; the six fields after the action
                // are sent on every call.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_UserType_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@UserTypeID", SqlDbType.Int).Value = fam.UserTypeID;
                cmd.Parameters.Add("@U_TypeName", SqlDbType.NVarChar).Value = fam.U_TypeName;
                cmd.Parameters.Add("@U_GpCount", SqlDbType.Int).Value = fam.U_GpCount;
                // U_Profit and U_Price travel as NVarChar text, while U_GpCount and U_Level are
                // ints.
                cmd.Parameters.Add("@U_Profit", SqlDbType.NVarChar).Value = fam.U_Profit;
                cmd.Parameters.Add("@U_Price", SqlDbType.NVarChar).Value = fam.U_Price;
                cmd.Parameters.Add("@U_Level", SqlDbType.Int).Value = fam.U_Level;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_UserType列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_UserTypeEntity> WeldeNex_UserTypeList(QueryParam qp, out int RecordCount)
        {
            // Uses the same paging path as the other lists and produces WeldeNex_UserTypeEntity
            // objects.
            PopulateDelegate<WeldeNex_UserTypeEntity> pd = new PopulateDelegate<WeldeNex_UserTypeEntity>(base.PopulateWeldeNex_UserTypeEntity);
            return GetRecordList<WeldeNex_UserTypeEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Actual数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Actual记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_ActualInsertUpdateDelete(WeldeNex_ActualEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // All five data fields after ActualID go as NVarChar, including the buy time and
                // day count, so the procedure receives them as text.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Actual_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@ActualID", SqlDbType.Int).Value = fam.ActualID;
                cmd.Parameters.Add("@A_GpName", SqlDbType.NVarChar).Value = fam.A_GpName;
                cmd.Parameters.Add("@A_GpCode", SqlDbType.NVarChar).Value = fam.A_GpCode;
                cmd.Parameters.Add("@A_BuyTime", SqlDbType.NVarChar).Value = fam.A_BuyTime;
                cmd.Parameters.Add("@A_CountDay", SqlDbType.NVarChar).Value = fam.A_CountDay;
                cmd.Parameters.Add("@A_Profit", SqlDbType.NVarChar).Value = fam.A_Profit;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Actual列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_ActualEntity> WeldeNex_ActualList(QueryParam qp, out int RecordCount)
        {
            // Returns the page of records that qp selects, and the total count through
            // RecordCount.
            PopulateDelegate<WeldeNex_ActualEntity> pd = new PopulateDelegate<WeldeNex_ActualEntity>(base.PopulateWeldeNex_ActualEntity);
            return GetRecordList<WeldeNex_ActualEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_CommendGp数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_CommendGp记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_CommendGpInsertUpdateDelete(WeldeNex_CommendGpEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Sends three name and type pairs, suffixed O, T and S, plus time and count, all
                // as NVarChar; only CommendGpID is an int.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_CommendGp_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@CommendGpID", SqlDbType.Int).Value = fam.CommendGpID;
                cmd.Parameters.Add("@C_GpNameO", SqlDbType.NVarChar).Value = fam.C_GpNameO;
                cmd.Parameters.Add("@C_TypeO", SqlDbType.NVarChar).Value = fam.C_TypeO;
                cmd.Parameters.Add("@C_GpNameT", SqlDbType.NVarChar).Value = fam.C_GpNameT;
                cmd.Parameters.Add("@C_TypeT", SqlDbType.NVarChar).Value = fam.C_TypeT;
                cmd.Parameters.Add("@C_GpNameS", SqlDbType.NVarChar).Value = fam.C_GpNameS;
                cmd.Parameters.Add("@C_TypeS", SqlDbType.NVarChar).Value = fam.C_TypeS;
                cmd.Parameters.Add("@C_Time", SqlDbType.NVarChar).Value = fam.C_Time;
                cmd.Parameters.Add("@C_Count", SqlDbType.NVarChar).Value = fam.C_Count;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_CommendGp列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_CommendGpEntity> WeldeNex_CommendGpList(QueryParam qp, out int RecordCount)
        {
            // Lists these records through the shared paging routine.
            PopulateDelegate<WeldeNex_CommendGpEntity> pd = new PopulateDelegate<WeldeNex_CommendGpEntity>(base.PopulateWeldeNex_CommendGpEntity);
            return GetRecordList<WeldeNex_CommendGpEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Title数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Title记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_TitleInsertUpdateDelete(WeldeNex_TitleEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The smallest write in the class: the ID, T_DateTime as NVarChar text and
                // T_Content as NText.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Title_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@TitleID", SqlDbType.Int).Value = fam.TitleID;
                cmd.Parameters.Add("@T_DateTime", SqlDbType.NVarChar).Value = fam.T_DateTime;
                cmd.Parameters.Add("@T_Content", SqlDbType.NText).Value = fam.T_Content;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Title列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_TitleEntity> WeldeNex_TitleList(QueryParam qp, out int RecordCount)
        {
            // Title rows are read through PopulateWeldeNex_TitleEntity; RecordCount stays 0 when
            // the procedure returns no count.
            PopulateDelegate<WeldeNex_TitleEntity> pd = new PopulateDelegate<WeldeNex_TitleEntity>(base.PopulateWeldeNex_TitleEntity);
            return GetRecordList<WeldeNex_TitleEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_ValidateGp数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_ValidateGp记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_ValidateGpInsertUpdateDelete(WeldeNex_ValidateGpEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Buy and sell times and amounts all go as NVarChar; apart from the record's own
                // ID, V_TitleID is the only int.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_ValidateGp_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@ValidateGpID", SqlDbType.Int).Value = fam.ValidateGpID;
                cmd.Parameters.Add("@V_GpName", SqlDbType.NVarChar).Value = fam.V_GpName;
                cmd.Parameters.Add("@V_GpCode", SqlDbType.NVarChar).Value = fam.V_GpCode;
                cmd.Parameters.Add("@V_BuyTime", SqlDbType.NVarChar).Value = fam.V_BuyTime;
                cmd.Parameters.Add("@V_BuyMoney", SqlDbType.NVarChar).Value = fam.V_BuyMoney;
                cmd.Parameters.Add("@V_SellTime", SqlDbType.NVarChar).Value = fam.V_SellTime;
                cmd.Parameters.Add("@V_SellMoney", SqlDbType.NVarChar).Value = fam.V_SellMoney;
                cmd.Parameters.Add("@V_Type", SqlDbType.NVarChar).Value = fam.V_Type;
                cmd.Parameters.Add("@V_GetUp", SqlDbType.NVarChar).Value = fam.V_GetUp;
                cmd.Parameters.Add("@V_TitleID", SqlDbType.Int).Value = fam.V_TitleID;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_ValidateGp列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_ValidateGpEntity> WeldeNex_ValidateGpList(QueryParam qp, out int RecordCount)
        {
            // Returns one page of these records plus the total count for the pager.
            PopulateDelegate<WeldeNex_ValidateGpEntity> pd = new PopulateDelegate<WeldeNex_ValidateGpEntity>(base.PopulateWeldeNex_ValidateGpEntity);
            return GetRecordList<WeldeNex_ValidateGpEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_History数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_History记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_HistoryInsertUpdateDelete(WeldeNex_HistoryEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Five text fields follow the ID, and H_Time is text like the other time fields in
                // this class.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_History_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@HistoryID", SqlDbType.Int).Value = fam.HistoryID;
                cmd.Parameters.Add("@H_GpName", SqlDbType.NVarChar).Value = fam.H_GpName;
                cmd.Parameters.Add("@H_GpCode", SqlDbType.NVarChar).Value = fam.H_GpCode;
                cmd.Parameters.Add("@H_Time", SqlDbType.NVarChar).Value = fam.H_Time;
                cmd.Parameters.Add("@H_Type", SqlDbType.NVarChar).Value = fam.H_Type;
                cmd.Parameters.Add("@H_Goup", SqlDbType.NVarChar).Value = fam.H_Goup;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_History列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_HistoryEntity> WeldeNex_HistoryList(QueryParam qp, out int RecordCount)
        {
            // History rows come back through the same reader-and-delegate loop as every other
            // list.
            PopulateDelegate<WeldeNex_HistoryEntity> pd = new PopulateDelegate<WeldeNex_HistoryEntity>(base.PopulateWeldeNex_HistoryEntity);
            return GetRecordList<WeldeNex_HistoryEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Menu数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Menu记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_MenuInsertUpdateDelete(WeldeNex_MenuEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // M_Html is NText so long markup fits. M_Name is NVarChar with no size given, so
                // its size is taken from the value.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Menu_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@MenuID", SqlDbType.Int).Value = fam.MenuID;
                cmd.Parameters.Add("@M_Name", SqlDbType.NVarChar).Value = fam.M_Name;
                cmd.Parameters.Add("@M_Html", SqlDbType.NText).Value = fam.M_Html;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Menu列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_MenuEntity> WeldeNex_MenuList(QueryParam qp, out int RecordCount)
        {
            // Menus are listed page by page like the other entities.
            PopulateDelegate<WeldeNex_MenuEntity> pd = new PopulateDelegate<WeldeNex_MenuEntity>(base.PopulateWeldeNex_MenuEntity);
            return GetRecordList<WeldeNex_MenuEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Admin数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Admin记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_AdminInsertUpdateDelete(WeldeNex_AdminEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The user name and password are passed to the procedure exactly as the entity
                // holds them; this method does not change either.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Admin_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@AdminID", SqlDbType.Int).Value = fam.AdminID;
                cmd.Parameters.Add("@A_UserName", SqlDbType.NVarChar).Value = fam.A_UserName;
                cmd.Parameters.Add("@A_PassWord", SqlDbType.NVarChar).Value = fam.A_PassWord;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Admin列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_AdminEntity> WeldeNex_AdminList(QueryParam qp, out int RecordCount)
        {
            // Which admin rows come back depends on qp.Where, which the paging procedure receives
            // as a string.
            PopulateDelegate<WeldeNex_AdminEntity> pd = new PopulateDelegate<WeldeNex_AdminEntity>(base.PopulateWeldeNex_AdminEntity);
            return GetRecordList<WeldeNex_AdminEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Log数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Log记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_LogInsertUpdateDelete(WeldeNex_LogEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // L_Time is sent as text and L_Aid as an int; nothing here fills them, so the
                // caller sets both before the call.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Log_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@LogID", SqlDbType.Int).Value = fam.LogID;
                cmd.Parameters.Add("@L_IP", SqlDbType.NVarChar).Value = fam.L_IP;
                cmd.Parameters.Add("@L_Time", SqlDbType.NVarChar).Value = fam.L_Time;
                cmd.Parameters.Add("@L_Aid", SqlDbType.Int).Value = fam.L_Aid;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Log列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_LogEntity> WeldeNex_LogList(QueryParam qp, out int RecordCount)
        {
            // Log rows are paged like every other entity, with the total count in RecordCount.
            PopulateDelegate<WeldeNex_LogEntity> pd = new PopulateDelegate<WeldeNex_LogEntity>(base.PopulateWeldeNex_LogEntity);
            return GetRecordList<WeldeNex_LogEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Templets数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Templets记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_TempletsInsertUpdateDelete(WeldeNex_TempletsEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The name, path and info go as NVarChar, and T_IsOpen as Bit.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Templets_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@TempletsID", SqlDbType.Int).Value = fam.TempletsID;
                cmd.Parameters.Add("@T_Name", SqlDbType.NVarChar).Value = fam.T_Name;
                cmd.Parameters.Add("@T_Path", SqlDbType.NVarChar).Value = fam.T_Path;
                cmd.Parameters.Add("@T_IsOpen", SqlDbType.Bit).Value = fam.T_IsOpen;
                cmd.Parameters.Add("@T_Info", SqlDbType.NVarChar).Value = fam.T_Info;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Templets列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_TempletsEntity> WeldeNex_TempletsList(QueryParam qp, out int RecordCount)
        {
            // Template rows come back through PopulateWeldeNex_TempletsEntity, one per reader row.
            PopulateDelegate<WeldeNex_TempletsEntity> pd = new PopulateDelegate<WeldeNex_TempletsEntity>(base.PopulateWeldeNex_TempletsEntity);
            return GetRecordList<WeldeNex_TempletsEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Pattern数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Pattern记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_PatternInsertUpdateDelete(WeldeNex_PatternEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Ten fields follow the ID. The three pattern texts are NText so long patterns
                // fit, P_Count is an int and P_IsDelLink is a Bit.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Pattern_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                // The ID parameter is spelled @patternID with a lower-case p, the same as the
                // entity property.
                cmd.Parameters.Add("@patternID", SqlDbType.Int).Value = fam.patternID;
                cmd.Parameters.Add("@P_Name", SqlDbType.NVarChar).Value = fam.P_Name;
                cmd.Parameters.Add("@P_Url", SqlDbType.NVarChar).Value = fam.P_Url;
                cmd.Parameters.Add("@P_Count", SqlDbType.Int).Value = fam.P_Count;
                cmd.Parameters.Add("@P_ReqType", SqlDbType.NVarChar).Value = fam.P_ReqType;
                cmd.Parameters.Add("@P_Encode", SqlDbType.NVarChar).Value = fam.P_Encode;
                cmd.Parameters.Add("@P_Linkspt", SqlDbType.NText).Value = fam.P_Linkspt;
                cmd.Parameters.Add("@P_Titlept", SqlDbType.NText).Value = fam.P_Titlept;
                cmd.Parameters.Add("@P_Contentpt", SqlDbType.NText).Value = fam.P_Contentpt;
                cmd.Parameters.Add("@P_DateFormat", SqlDbType.NVarChar).Value = fam.P_DateFormat;
                cmd.Parameters.Add("@P_IsDelLink", SqlDbType.Bit).Value = fam.P_IsDelLink;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Pattern列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_PatternEntity> WeldeNex_PatternList(QueryParam qp, out int RecordCount)
        {
            // Pattern rows are listed through the shared paging routine.
            PopulateDelegate<WeldeNex_PatternEntity> pd = new PopulateDelegate<WeldeNex_PatternEntity>(base.PopulateWeldeNex_PatternEntity);
            return GetRecordList<WeldeNex_PatternEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Temp数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Temp记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_TempInsertUpdateDelete(WeldeNex_TempEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // T_Value is NText and the other two text fields are NVarChar; as elsewhere, the
                // scalar result becomes the return value.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Temp_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@TempID", SqlDbType.Int).Value = fam.TempID;
                cmd.Parameters.Add("@T_FieldName", SqlDbType.NVarChar).Value = fam.T_FieldName;
                cmd.Parameters.Add("@T_Value", SqlDbType.NText).Value = fam.T_Value;
                cmd.Parameters.Add("@T_Info", SqlDbType.NVarChar).Value = fam.T_Info;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Temp列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_TempEntity> WeldeNex_TempList(QueryParam qp, out int RecordCount)
        {
            // Temp rows come back one page at a time, as qp selects.
            PopulateDelegate<WeldeNex_TempEntity> pd = new PopulateDelegate<WeldeNex_TempEntity>(base.PopulateWeldeNex_TempEntity);
            return GetRecordList<WeldeNex_TempEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////  WeldeNex_Page数据操作语句  /////
        /// <summary>
        /// 添加修改GpVip_Page记录
        /// </summary>
        /// <param name="fam">Model的实例</param>
        public override int WeldeNex_PageInsertUpdateDelete(WeldeNex_PageEntity fam)
        {
            int InsertUpdateResult = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // P_Content is NText and P_IsOnTemp is a Bit; the paths, title, keywords and
                // description go as NVarChar.
                SqlCommand cmd = new SqlCommand("dbo.WeldeNex_Page_InsertUpdateDelete", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@DataTable_Action_", SqlDbType.VarChar).Value = fam.DataTable_Action_.ToString();
                cmd.Parameters.Add("@PageID", SqlDbType.Int).Value = fam.PageID;
                cmd.Parameters.Add("@P_Path", SqlDbType.NVarChar).Value = fam.P_Path;
                cmd.Parameters.Add("@P_TempPath", SqlDbType.NVarChar).Value = fam.P_TempPath;
                cmd.Parameters.Add("@P_Title", SqlDbType.NVarChar).Value = fam.P_Title;
                cmd.Parameters.Add("@P_Keywords", SqlDbType.NVarChar).Value = fam.P_Keywords;
                cmd.Parameters.Add("@P_Description", SqlDbType.NVarChar).Value = fam.P_Description;
                cmd.Parameters.Add("@P_Content", SqlDbType.NText).Value = fam.P_Content;
                cmd.Parameters.Add("@P_IsOnTemp", SqlDbType.Bit).Value = fam.P_IsOnTemp;
                SqlConn.Open();
                InsertUpdateResult = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }

            return InsertUpdateResult;
        }

        /// <summary>
        /// 返回GpVip_Page列表
        /// </summary>
        /// <param name="qp">条件实体</param>
        /// <param name="RecordCount">返回总记录数</param>
        public override List<WeldeNex_PageEntity> WeldeNex_PageList(QueryParam qp, out int RecordCount)
        {
            // Page rows are listed through PopulateWeldeNex_PageEntity and the shared paging
            // routine.
            PopulateDelegate<WeldeNex_PageEntity> pd = new PopulateDelegate<WeldeNex_PageEntity>(base.PopulateWeldeNex_PageEntity);
            return GetRecordList<WeldeNex_PageEntity>(pd, qp, out RecordCount);
        }

        #endregion

		#region /////   Common public operate  /////

        /// <summary>
        /// 获得表字段
        /// </summary>
        /// <param name="table_name">表名</param>
        /// <param name="table_fileds">要返回的字段</param>
        /// <param name="where_fileds">条件字段</param>
        /// <param name="where_value">条件字段的值</param>
        /// <returns>指定字段值</returns>
        public override string get_table_fileds(string table_name, string table_fileds, string where_fileds,string where_value)
        {
            string val = "";
            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The table, column list and where column are placed into the text with
                // string.Format, and only the value is a parameter. The column is wrapped in
                // upper() but the value is not, so callers pass the value already upper-cased. For
                // example, 'ADMIN' matches a stored 'admin', while under a case-sensitive
                // collation a lower-case value finds nothing.
                string SQL = "select {0} from {1} where upper({2})=@where_value";//默认SQLSERVER格式
               
                    SQL= string.Format(SQL, table_fileds,table_name,where_fileds);

                SqlCommand cmd = new SqlCommand(SQL, SqlConn);
                cmd.CommandType = CommandType.Text;
                // A null where_value is sent as an empty string rather than NULL, so it matches
                // rows whose upper-cased column is empty.
                cmd.Parameters.Add("@where_value", SqlDbType.NVarChar).Value = where_value ?? string.Empty;
               
                SqlConn.Open();
                SqlDataReader dr= cmd.ExecuteReader();
                // Only the first column of the first row is read. No row leaves the empty string,
                // and a NULL value also becomes empty through ToString.
                if(dr.Read()){
                    val = dr[0].ToString();
                }
                dr.Close();
                dr.Dispose();
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }
            return val;
        }
        /// <summary>
        /// 执行指定的sql
        /// </summary>
        /// <param name="sql">传入特定参数对象</param>
        public override string execSQL(string sql)
        {
            string str = "";
            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Runs whatever text it receives; a statement that returns no rows still executes,
                // and the method then returns the empty string.
                SqlCommand cmd = new SqlCommand(sql, SqlConn);
                cmd.CommandType = CommandType.Text;
                SqlConn.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // Only the first value of the first result is kept; later rows and result sets
                    // are never read.
                    str = dr[0].ToString();
                }
                dr.Close();
                dr.Dispose();
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }
            return str;
        }
        /// <summary>
        /// 更新指定表字段的值
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="Table_FiledsValue">修改的字段条件要包含(')单引号</param>
        /// <param name="Wheres">修改的条件要包含(')单引号</param>
        /// <returns>受影响行数</returns>
        public override int Update_Table_Fileds(string Table, string Table_FiledsValue, string Wheres)
        {
            int iret = -1;

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Example: Table T, Table_FiledsValue A='x' and Wheres ID=3 produce Update T Set
                // A='x'  Where ID=3.
                string str = string.Format("Update {0} Set {1}  Where {2}", Table, Table_FiledsValue, Wheres);

                SqlCommand cmd = new SqlCommand(str, SqlConn);
                cmd.CommandType = CommandType.Text;
                SqlConn.Open();
                // The row count from ExecuteNonQuery is returned, so 0 means the statement ran but
                // matched nothing.
                iret = cmd.ExecuteNonQuery();
                cmd.Dispose();
                SqlConn.Dispose();
                SqlConn.Close();
            }
            return iret;
        }
        /// <summary>
        /// 返回记录集
        /// </summary>
        /// <typeparam name="T">分页类型GpVip_UserEntity</typeparam>
        /// <param name="pd">实体委托</param>
        /// <param name="pp">条件参数</param>
        /// <returns>List实体集合</returns>
        private List<T> GetRecordList<T>(PopulateDelegate<T> pd, QueryParam pp, out int RecordCount)
        {
            List<T> reValue = new List<T>();
            RecordCount = 0;
            using (SqlConnection SqlConn = GetSqlConnection())
            {

                // The page of rows is read first and then a result set holding a RecordCount
                // column, in that order.
                SqlCommand cmd = new SqlCommand("dbo.VeldavioPage", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The text inputs have a fixed size of 500, and 200 for the order field, so longer
                // values are cut to that length when sent.
                cmd.Parameters.Add("@TableName", SqlDbType.NVarChar, 500).Value = pp.TableName;
                cmd.Parameters.Add("@ReturnFields", SqlDbType.NVarChar, 500).Value = pp.ReturnFields;
                cmd.Parameters.Add("@Where", SqlDbType.NVarChar, 500).Value = pp.Where;
                // PageIndex and PageSize are passed straight from qp; the procedure decides what a
                // given index or size returns.
                cmd.Parameters.Add("@PageIndex", SqlDbType.Int).Value = pp.PageIndex;
                cmd.Parameters.Add("@PageSize", SqlDbType.Int).Value = pp.PageSize;
                cmd.Parameters.Add("@Orderfld", SqlDbType.NVarChar, 200).Value = pp.Orderfld;
                cmd.Parameters.Add("@OrderType", SqlDbType.Int).Value = pp.OrderType;
                SqlConn.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Maps every column name of the first result set to itself, since row[0] of the
                // schema table is the column name. Two columns with the same name make Add throw.
                Dictionary<string, string> SchemaReturnFields = new Dictionary<string, string>();
                foreach (DataRow row in sdr.GetSchemaTable().Select())
                {
                    SchemaReturnFields.Add(row[0].ToString(), row[0].ToString());
                }
                while (sdr.Read())
                {
                    // Each row is handed, with the column dictionary, to the populate delegate,
                    // which builds one entity; the list keeps the procedure's row order.
                    reValue.Add(pd(sdr, SchemaReturnFields));
                }
                // The count is read only when a second result set with at least one row exists.
                // Otherwise RecordCount stays 0, so an empty page with no count row gives an empty
                // list and 0.
                if (sdr.NextResult() && sdr.Read())
                {
                    RecordCount = Convert.ToInt32(sdr["RecordCount"]);
                }
                sdr.Close();
                cmd.Dispose();
                SqlConn.Close();
            }
            return reValue;
        }

        /// <summary>
        ///返回视图DataView数据
        /// </summary>
        /// <param name="pp">条件参数</param>
        ///<param name="RecordCount">记录数</param>
        /// <returns>DataView</returns>
        public override DataView GetViewList(QueryParam pp, out int RecordCount)
        {
            DataTable dt = new DataTable();
            RecordCount = 0;
            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // Calls the same paging procedure as GetRecordList, but loads the rows into a
                // DataTable instead of entities.
                SqlCommand cmd = new SqlCommand("VeldavioPage", SqlConn);
                cmd.CommandType = CommandType.StoredProcedure;


                cmd.Parameters.Add("@TableName", SqlDbType.NVarChar, 500).Value = pp.TableName;
                cmd.Parameters.Add("@ReturnFields", SqlDbType.NVarChar, 500).Value = pp.ReturnFields;
                cmd.Parameters.Add("@Where", SqlDbType.NVarChar, 500).Value = pp.Where;
                cmd.Parameters.Add("@PageIndex", SqlDbType.Int).Value = pp.PageIndex;
                cmd.Parameters.Add("@PageSize", SqlDbType.Int).Value = pp.PageSize;
                cmd.Parameters.Add("@Orderfld", SqlDbType.NVarChar, 200).Value = pp.Orderfld;
                cmd.Parameters.Add("@OrderType", SqlDbType.Int).Value = pp.OrderType;
                SqlConn.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // DataTable.Load reads the first result set and then moves the reader to the next
                // one, or closes it when none is left. That is why the count is read after Load
                // without calling NextResult.
                dt.Load(sdr);
                // The IsClosed check avoids reading from a reader that Load has already closed; a
                // missing count leaves RecordCount at 0.
                if (!sdr.IsClosed && sdr.Read())
                {
                    RecordCount = Convert.ToInt32(sdr["RecordCount"]);
                }
                sdr.Close();
                cmd.Dispose();
                SqlConn.Close();
            }
            // The returned view is the table's default view, with no sort or filter of its own.
            return dt.DefaultView;
        }

        /// <summary>
        /// 改变排序
        /// </summary>
        /// <param name="id">表的Id</param>
        /// <param name="sortid">表的排序id</param>
        /// <param name="isUp">是否向上</param>
        /// <param name="tableName">表名</param>
        /// <param name="idFieldName">主键名</param>
        /// <param name="SortFieldName">排序字段名</param>
        public override void ChangeSort(int id, int sortid, bool isUp, string tableName, string idFieldName, string SortFieldName)
        {

            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // These hold the neighbour's id and sort value found by the first query.
                int preId = 0;
                int preSortId = 0;
                StringBuilder str = new StringBuilder();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = SqlConn;
                //根据排序号之差前(后)ID和SORTID
                str.Append("select Top 1 " + idFieldName + "," + SortFieldName + " From " + tableName);
                // Moving up picks the row with the largest sort value below sortid, and moving
                // down the smallest one above it. For example, with sortid 5 and neighbours at 3
                // and 8, isUp true finds the row at 3.
                if (isUp)
                {
                    str.Append(" Where " + SortFieldName + "<" + sortid);
                    str.Append(" Order By " + SortFieldName + " Desc ");
                }
                else
                {
                    str.Append(" Where " + SortFieldName + ">" + sortid);
                    str.Append(" Order By " + SortFieldName);
                }

                myCommand.CommandText = str.ToString();
                SqlConn.Open();
                // The reader is disposed before the updates run, because a connection without
                // multiple active result sets cannot run another command while a reader is open.
                using (SqlDataReader myreader = myCommand.ExecuteReader())
                {
                    // With no neighbour, such as the first row moved up, the method returns before
                    // any update.
                    if (myreader.HasRows)
                    {
                        // Top 1 means this loop runs at most once. The id and sort columns must be
                        // int, because GetInt32 throws on other types.
                        while (myreader.Read())
                        {
                            preId = myreader.GetInt32(0);
                            preSortId = myreader.GetInt32(1);
                        }
                    }
                    else return;
                }

                //交换排序号
                string strSql = "update " + tableName + " set " + SortFieldName + "=" + preSortId + " Where " + idFieldName + "=" + id;
                // The two updates swap the values; in the example the moved row gets 3 and the
                // neighbour gets 5. Both reuse the open connection and command.
                myCommand.CommandText = strSql;
                myCommand.ExecuteNonQuery();
                // sortid comes from the caller and is not read from the table, so it must be the
                // row's current sort value, or the neighbour receives a different value.
                strSql = "Update " + tableName + " set " + SortFieldName + "=" + sortid + " where " + idFieldName + "=" + preId;
                myCommand.CommandText = strSql;
                myCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        ///  批量操作
        /// </summary>
        /// <param name="qp">批量操作的类型与数据</param>
        ///   <example>方法调用,伪代码
        ///  SollaNor.Common.DbBatchOperateQp dbqp = new SollaNor.Common.DbBatchOperateQp();
        ///  dbqp._datatype = SollaNor.Common.dotNETCMS_Page.DataType.DataProvider_WeldeNex_Site;
        ///  dbqp._operatetype = SollaNor.Common.dotNETCMS_Page.OperateType.insert;
        ///  dbqp.o_list.Add("@" + SollaNor.Common.dotNETCMS_Page.WeldeNex_SiteTABLE.SiteName, SiteName);
        ///  dbqp.o_list.Add("@" + SollaNor.Common.dotNETCMS_Page.WeldeNex_SiteTABLE.SiteUrl, SiteUrl);                 
        ///  sqlserver.batchDbOperate(dbqp);
        ///</example>
        public override void batchDbOperate(DbBatchOperateQp qp)
        {
           
            using (SqlConnection SqlConn = GetSqlConnection())
            {
                // The SQL text comes entirely from qp.GetOperaSQL() and runs as text, with no
                // parameters attached here. Nothing is returned, failures surface as exceptions,
                // and the using block closes the connection.
                SqlCommand cmd = new SqlCommand(qp.GetOperaSQL(), SqlConn);
                SqlConn.Open();
                cmd.ExecuteNonQuery();
            }
        }
		#endregion
    }
}
