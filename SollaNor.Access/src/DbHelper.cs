/*
 * Implements DataProvider's data-access operations against an Access database through OleDb. Every
 * call opens a new connection from the inherited ConnectStr and closes it before returning. Each
 * table has two methods. One reads the entity's DataTable_Action_ to pick a parameterised INSERT,
 * UPDATE or DELETE, and returns the new identity or the affected-row count. The other hands a
 * row-mapping delegate to GetRecordList for paged reads. GetRecordList and GetViewList page with
 * nested TOP queries after a COUNT query fills RecordCount, while the remaining members run SQL
 * text built from caller-supplied fragments for lookups, field updates, sort swaps and batch
 * statements.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;

using SollaNor.Model;
using SollaNor.Common;
using SollaNor.AbstractDAL;

namespace SollaNor.Access
{
    /// <summary>
    /// AccessHelper 的摘要说明
    /// </summary>
    public class DbHelper : DataProvider
    {
        #region 静各生成器
        /// <summary>
        /// Takes no arguments and sets nothing; the class declares no fields, so each method
        /// depends only on its arguments and the inherited connection string.
        /// </summary>
        public DbHelper()
        {
        }
        /// <summary>
        /// Returns a new connection that is not yet open; each caller opens it itself and owns it
        /// through its own using block, which closes it on every exit path.
        /// </summary>
        public OleDbConnection GetSqlConnection()
        {
            // Any exception from the OleDbConnection constructor, such as an ArgumentException for
            // a malformed connection string, is replaced by a plain Exception with a fixed
            // message, so callers see one exception type for every construction failure.
            try
            {
                return new OleDbConnection(ConnectStr);
            }
            catch
            {
                throw new Exception("没有提供数据庫连接字符串Access！");
            }
        }
        #endregion

        #region override methor
        /// <summary>
        /// 游戏暗藏-新闻表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_NewInsertUpdateDelete(WeldeNex_NewEntity fam)
        {
            // -1 is only a starting value: an unknown action throws before the return, and every
            // other path overwrites it, so callers never receive -1.
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                // The command is bound to the connection before it is opened, and this same
                // command object is reused after an insert for the identity query, which keeps
                // both statements on one connection.
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                // The action is compared through its string form by exact, case-sensitive matches,
                // so only Insert, Update and Delete lead to a statement; any other value reaches
                // the throw after the connection is already open, and the using block disposes it.
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // OleDb binds the '@' placeholders by position, not by name, so the
                    // Parameters.Add calls below must stay in the exact column order of this
                    // VALUES list; reordering either side puts values into the wrong columns or
                    // fails on conversion. The tab after 'into' is plain whitespace to the SQL
                    // parser.
                    strSQL = "Insert into \tWeldeNex_New(N_Title,N_Content,N_Source,N_DateTime,N_Hits,N_NewTypeID)VALUES(@N_Title,@N_Content,@N_Source,@N_DateTime,@N_Hits,@N_NewTypeID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@N_Title", OleDbType.VarWChar).Value = fam.N_Title;
                    // N_Content goes as LongVarWChar, the long-text type, while the shorter text
                    // fields go as VarWChar.
                    cmd.Parameters.Add("@N_Content", OleDbType.LongVarWChar).Value = fam.N_Content;
                    cmd.Parameters.Add("@N_Source", OleDbType.VarWChar).Value = fam.N_Source;
                    // N_DateTime is bound as VarChar, a non-Unicode string, not as a date type, so
                    // the value reaches the column as text and any conversion happens in the
                    // database.
                    cmd.Parameters.Add("@N_DateTime", OleDbType.VarChar).Value = fam.N_DateTime;
                    cmd.Parameters.Add("@N_Hits", OleDbType.Integer).Value = fam.N_Hits;
                    cmd.Parameters.Add("@N_NewTypeID", OleDbType.Integer).Value = fam.N_NewTypeID;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    // The key condition comes last in this text, so @NewID is added after all the
                    // SET parameters to keep the positional binding aligned.
                    strSQL = "UPDATE WeldeNex_New SET N_Title = @N_Title,N_Content = @N_Content,N_Source = @N_Source,N_DateTime = @N_DateTime,N_Hits = @N_Hits,N_NewTypeID = @N_NewTypeID WHERE (NewID = @NewID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@N_Title", OleDbType.VarWChar).Value = fam.N_Title;
                    cmd.Parameters.Add("@N_Content", OleDbType.LongVarWChar).Value = fam.N_Content;
                    cmd.Parameters.Add("@N_Source", OleDbType.VarWChar).Value = fam.N_Source;
                    cmd.Parameters.Add("@N_DateTime", OleDbType.VarChar).Value = fam.N_DateTime;
                    cmd.Parameters.Add("@N_Hits", OleDbType.Integer).Value = fam.N_Hits;
                    cmd.Parameters.Add("@N_NewTypeID", OleDbType.Integer).Value = fam.N_NewTypeID;
                    cmd.Parameters.Add("@NewID", OleDbType.Integer).Value = fam.NewID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    // Delete binds only the key; if no row has this NewID, ExecuteNonQuery returns
                    // 0 and the caller receives 0.
                    strSQL = "Delete from  WeldeNex_New  WHERE (NewID = @NewID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@NewID", OleDbType.Integer).Value = fam.NewID;
                }
                else
                {
                    // Unrecognised actions throw before any SQL runs.
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // For Update and Delete this affected-row count is the final result.
                result = cmd.ExecuteNonQuery();
                // After an insert the row count, normally 1, is replaced by the new autonumber
                // value.
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // SELECT @@identity returns the last identity generated on this connection, so
                    // it has to run on the same open connection right after the INSERT. Example:
                    // if the insert created row 57, the method returns 57, not 1.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            // Returns the new identity after an insert, or the number of rows an update or delete
            // changed.
            return result;
        }

        /// <summary>
        /// 游戏暗藏-新闻表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_NewEntity> WeldeNex_NewList(QueryParam qp, out int RecordCount)
        {
            // Wraps PopulateWeldeNex_NewEntity as the row mapper, so the generic pager can build
            // news entities without knowing their columns.
            PopulateDelegate<WeldeNex_NewEntity> pd = new PopulateDelegate<WeldeNex_NewEntity>(PopulateWeldeNex_NewEntity);
            // RecordCount comes back as the total number of rows matching qp.Where, not the number
            // of entities in the returned page.
            return GetRecordList<WeldeNex_NewEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-新闻分类表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_NewTypeInsertUpdateDelete(WeldeNex_NewTypeEntity fam)
        {
            // Starting value only; as in the news method, every non-throwing path overwrites it.
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                // Uses the same exact-string dispatch as the news method; only Insert, Update and
                // Delete produce a statement.
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    strSQL = "Insert into \tWeldeNex_NewType(T_Title,IsShow,SortID,PatternID)VALUES(@T_Title,@IsShow,@SortID,@PatternID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_Title", OleDbType.VarWChar).Value = fam.T_Title;
                    // IsShow is bound as OleDbType.Boolean, matching a yes/no column.
                    cmd.Parameters.Add("@IsShow", OleDbType.Boolean).Value = fam.IsShow;
                    cmd.Parameters.Add("@SortID", OleDbType.Integer).Value = fam.SortID;
                    cmd.Parameters.Add("@PatternID", OleDbType.Integer).Value = fam.PatternID;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    // The SET order, with the NewTypeID key last, must match the Add order below,
                    // because binding is positional.
                    strSQL = "UPDATE WeldeNex_NewType SET T_Title = @T_Title,IsShow = @IsShow,SortID = @SortID,PatternID = @PatternID WHERE (NewTypeID = @NewTypeID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_Title", OleDbType.VarWChar).Value = fam.T_Title;
                    cmd.Parameters.Add("@IsShow", OleDbType.Boolean).Value = fam.IsShow;
                    cmd.Parameters.Add("@SortID", OleDbType.Integer).Value = fam.SortID;
                    cmd.Parameters.Add("@PatternID", OleDbType.Integer).Value = fam.PatternID;
                    cmd.Parameters.Add("@NewTypeID", OleDbType.Integer).Value = fam.NewTypeID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    // Removes only the row with this NewTypeID; this method issues no statement
                    // against WeldeNex_New rows whose N_NewTypeID holds that value.
                    strSQL = "Delete from  WeldeNex_NewType  WHERE (NewTypeID = @NewTypeID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@NewTypeID", OleDbType.Integer).Value = fam.NewTypeID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // The affected-row count is returned for Update and Delete; an update of a missing
                // NewTypeID returns 0.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Runs on the same connection as the INSERT, so it returns the NewTypeID that
                    // insert generated.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-新闻分类表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_NewTypeEntity> WeldeNex_NewTypeList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_NewTypeEntity as the mapper that turns each page row into a
            // type entity.
            PopulateDelegate<WeldeNex_NewTypeEntity> pd = new PopulateDelegate<WeldeNex_NewTypeEntity>(PopulateWeldeNex_NewTypeEntity);
            return GetRecordList<WeldeNex_NewTypeEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-会员表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_UserInsertUpdateDelete(WeldeNex_UserEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // There are 26 columns here and 26 Parameters.Add calls follow in the same
                    // order; the placeholder names only help the reader, since OleDb matches them
                    // by position.
                    strSQL = "Insert into \tWeldeNex_User(U_UserName,U_Pwd,U_Money,U_Question,U_Answer,U_Sex,U_TrueName,U_Addr,U_ZipCode,U_Email,U_QQ,U_Remart,U_UserTypeID,U_LastLoginIp,U_LastLoginTime,U_DueTime,U_Tel,U_BankNo,U_Bank,U_IDCard,U_State,U_JoinTime,U_LoginCount,U_Content,U_IsSign,U_IsCheck)VALUES(@U_UserName,@U_Pwd,@U_Money,@U_Question,@U_Answer,@U_Sex,@U_TrueName,@U_Addr,@U_ZipCode,@U_Email,@U_QQ,@U_Remart,@U_UserTypeID,@U_LastLoginIp,@U_LastLoginTime,@U_DueTime,@U_Tel,@U_BankNo,@U_Bank,@U_IDCard,@U_State,@U_JoinTime,@U_LoginCount,@U_Content,@U_IsSign,@U_IsCheck)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@U_UserName", OleDbType.VarWChar).Value = fam.U_UserName;
                    cmd.Parameters.Add("@U_Pwd", OleDbType.VarWChar).Value = fam.U_Pwd;
                    // U_Money is bound as VarWChar, so the entity value is passed to the column as
                    // text rather than as a numeric type.
                    cmd.Parameters.Add("@U_Money", OleDbType.VarWChar).Value = fam.U_Money;
                    cmd.Parameters.Add("@U_Question", OleDbType.VarWChar).Value = fam.U_Question;
                    cmd.Parameters.Add("@U_Answer", OleDbType.VarWChar).Value = fam.U_Answer;
                    cmd.Parameters.Add("@U_Sex", OleDbType.Integer).Value = fam.U_Sex;
                    cmd.Parameters.Add("@U_TrueName", OleDbType.VarWChar).Value = fam.U_TrueName;
                    cmd.Parameters.Add("@U_Addr", OleDbType.VarWChar).Value = fam.U_Addr;
                    cmd.Parameters.Add("@U_ZipCode", OleDbType.VarWChar).Value = fam.U_ZipCode;
                    cmd.Parameters.Add("@U_Email", OleDbType.VarWChar).Value = fam.U_Email;
                    cmd.Parameters.Add("@U_QQ", OleDbType.VarWChar).Value = fam.U_QQ;
                    cmd.Parameters.Add("@U_Remart", OleDbType.LongVarWChar).Value = fam.U_Remart;
                    cmd.Parameters.Add("@U_UserTypeID", OleDbType.Integer).Value = fam.U_UserTypeID;
                    cmd.Parameters.Add("@U_LastLoginIp", OleDbType.VarWChar).Value = fam.U_LastLoginIp;
                    // The three date fields are the only values checked for null. A null property
                    // is sent as DBNull.Value, which stores a database NULL, and a set value is
                    // bound as OleDbType.Date.
                    if (fam.U_LastLoginTime != null)
                        cmd.Parameters.Add("@U_LastLoginTime", OleDbType.Date).Value = fam.U_LastLoginTime;
                    else
                        cmd.Parameters.Add("@U_LastLoginTime", OleDbType.Date).Value = DBNull.Value;
                    if (fam.U_DueTime != null)
                        cmd.Parameters.Add("@U_DueTime", OleDbType.Date).Value = fam.U_DueTime;
                    else
                        cmd.Parameters.Add("@U_DueTime", OleDbType.Date).Value = DBNull.Value;
                    cmd.Parameters.Add("@U_Tel", OleDbType.VarWChar).Value = fam.U_Tel;
                    cmd.Parameters.Add("@U_BankNo", OleDbType.VarWChar).Value = fam.U_BankNo;
                    cmd.Parameters.Add("@U_Bank", OleDbType.VarWChar).Value = fam.U_Bank;
                    cmd.Parameters.Add("@U_IDCard", OleDbType.VarWChar).Value = fam.U_IDCard;
                    cmd.Parameters.Add("@U_State", OleDbType.Integer).Value = fam.U_State;
                    // U_JoinTime follows the same null-to-DBNull rule as the other two dates.
                    if (fam.U_JoinTime != null)
                        cmd.Parameters.Add("@U_JoinTime", OleDbType.Date).Value = fam.U_JoinTime;
                    else
                        cmd.Parameters.Add("@U_JoinTime", OleDbType.Date).Value = DBNull.Value;
                    cmd.Parameters.Add("@U_LoginCount", OleDbType.Integer).Value = fam.U_LoginCount;
                    cmd.Parameters.Add("@U_Content", OleDbType.LongVarWChar).Value = fam.U_Content;
                    // Both flags are bound as Boolean to match yes/no columns.
                    cmd.Parameters.Add("@U_IsSign", OleDbType.Boolean).Value = fam.U_IsSign;
                    cmd.Parameters.Add("@U_IsCheck", OleDbType.Boolean).Value = fam.U_IsCheck;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    // The SET list mirrors the insert's column order and ends with the UserID
                    // condition, so the Add calls below follow the same order with UserID last.
                    strSQL = "UPDATE WeldeNex_User SET U_UserName = @U_UserName,U_Pwd = @U_Pwd,U_Money = @U_Money,U_Question = @U_Question,U_Answer = @U_Answer,U_Sex = @U_Sex,U_TrueName = @U_TrueName,U_Addr = @U_Addr,U_ZipCode = @U_ZipCode,U_Email = @U_Email,U_QQ = @U_QQ,U_Remart = @U_Remart,U_UserTypeID = @U_UserTypeID,U_LastLoginIp = @U_LastLoginIp,U_LastLoginTime = @U_LastLoginTime,U_DueTime = @U_DueTime,U_Tel = @U_Tel,U_BankNo = @U_BankNo,U_Bank = @U_Bank,U_IDCard = @U_IDCard,U_State = @U_State,U_JoinTime = @U_JoinTime,U_LoginCount = @U_LoginCount,U_Content = @U_Content,U_IsSign = @U_IsSign,U_IsCheck = @U_IsCheck WHERE (UserID = @UserID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@U_UserName", OleDbType.VarWChar).Value = fam.U_UserName;
                    cmd.Parameters.Add("@U_Pwd", OleDbType.VarWChar).Value = fam.U_Pwd;
                    cmd.Parameters.Add("@U_Money", OleDbType.VarWChar).Value = fam.U_Money;
                    cmd.Parameters.Add("@U_Question", OleDbType.VarWChar).Value = fam.U_Question;
                    cmd.Parameters.Add("@U_Answer", OleDbType.VarWChar).Value = fam.U_Answer;
                    cmd.Parameters.Add("@U_Sex", OleDbType.Integer).Value = fam.U_Sex;
                    cmd.Parameters.Add("@U_TrueName", OleDbType.VarWChar).Value = fam.U_TrueName;
                    cmd.Parameters.Add("@U_Addr", OleDbType.VarWChar).Value = fam.U_Addr;
                    cmd.Parameters.Add("@U_ZipCode", OleDbType.VarWChar).Value = fam.U_ZipCode;
                    cmd.Parameters.Add("@U_Email", OleDbType.VarWChar).Value = fam.U_Email;
                    cmd.Parameters.Add("@U_QQ", OleDbType.VarWChar).Value = fam.U_QQ;
                    cmd.Parameters.Add("@U_Remart", OleDbType.LongVarWChar).Value = fam.U_Remart;
                    cmd.Parameters.Add("@U_UserTypeID", OleDbType.Integer).Value = fam.U_UserTypeID;
                    cmd.Parameters.Add("@U_LastLoginIp", OleDbType.VarWChar).Value = fam.U_LastLoginIp;
                    // Null dates become DBNull here too, so an update with a null date property
                    // writes NULL over any stored date.
                    if (fam.U_LastLoginTime != null)
                        cmd.Parameters.Add("@U_LastLoginTime", OleDbType.Date).Value = fam.U_LastLoginTime;
                    else
                        cmd.Parameters.Add("@U_LastLoginTime", OleDbType.Date).Value = DBNull.Value;
                    if (fam.U_DueTime != null)
                        cmd.Parameters.Add("@U_DueTime", OleDbType.Date).Value = fam.U_DueTime;
                    else
                        cmd.Parameters.Add("@U_DueTime", OleDbType.Date).Value = DBNull.Value;
                    cmd.Parameters.Add("@U_Tel", OleDbType.VarWChar).Value = fam.U_Tel;
                    cmd.Parameters.Add("@U_BankNo", OleDbType.VarWChar).Value = fam.U_BankNo;
                    cmd.Parameters.Add("@U_Bank", OleDbType.VarWChar).Value = fam.U_Bank;
                    cmd.Parameters.Add("@U_IDCard", OleDbType.VarWChar).Value = fam.U_IDCard;
                    cmd.Parameters.Add("@U_State", OleDbType.Integer).Value = fam.U_State;
                    if (fam.U_JoinTime != null)
                        cmd.Parameters.Add("@U_JoinTime", OleDbType.Date).Value = fam.U_JoinTime;
                    else
                        cmd.Parameters.Add("@U_JoinTime", OleDbType.Date).Value = DBNull.Value;
                    cmd.Parameters.Add("@U_LoginCount", OleDbType.Integer).Value = fam.U_LoginCount;
                    cmd.Parameters.Add("@U_Content", OleDbType.LongVarWChar).Value = fam.U_Content;
                    cmd.Parameters.Add("@U_IsSign", OleDbType.Boolean).Value = fam.U_IsSign;
                    cmd.Parameters.Add("@U_IsCheck", OleDbType.Boolean).Value = fam.U_IsCheck;
                    // UserID is added last because its placeholder is the last one in the UPDATE
                    // text.
                    cmd.Parameters.Add("@UserID", OleDbType.Integer).Value = fam.UserID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    // Deletes by key alone; a UserID with no matching row yields a result of 0.
                    strSQL = "Delete from  WeldeNex_User  WHERE (UserID = @UserID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@UserID", OleDbType.Integer).Value = fam.UserID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // For an update this is the number of user rows changed, normally 1 or 0 because
                // the condition is on the key.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Replaces the row count with the UserID generated by the insert above on this
                    // same connection.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-会员表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_UserEntity> WeldeNex_UserList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_UserEntity as the mapper for each user row of the page.
            PopulateDelegate<WeldeNex_UserEntity> pd = new PopulateDelegate<WeldeNex_UserEntity>(PopulateWeldeNex_UserEntity);
            return GetRecordList<WeldeNex_UserEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-会员类型表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_UserTypeInsertUpdateDelete(WeldeNex_UserTypeEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Five columns bound in VALUES order; U_GpCount and U_Level are integers, and
                    // the other two value columns are text.
                    strSQL = "Insert into \tWeldeNex_UserType(U_TypeName,U_GpCount,U_Profit,U_Price,U_Level)VALUES(@U_TypeName,@U_GpCount,@U_Profit,@U_Price,@U_Level)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@U_TypeName", OleDbType.VarWChar).Value = fam.U_TypeName;
                    cmd.Parameters.Add("@U_GpCount", OleDbType.Integer).Value = fam.U_GpCount;
                    // U_Profit and U_Price are bound as VarWChar, so their values pass to the
                    // database as strings.
                    cmd.Parameters.Add("@U_Profit", OleDbType.VarWChar).Value = fam.U_Profit;
                    cmd.Parameters.Add("@U_Price", OleDbType.VarWChar).Value = fam.U_Price;
                    cmd.Parameters.Add("@U_Level", OleDbType.Integer).Value = fam.U_Level;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_UserType SET U_TypeName = @U_TypeName,U_GpCount = @U_GpCount,U_Profit = @U_Profit,U_Price = @U_Price,U_Level = @U_Level WHERE (UserTypeID = @UserTypeID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@U_TypeName", OleDbType.VarWChar).Value = fam.U_TypeName;
                    cmd.Parameters.Add("@U_GpCount", OleDbType.Integer).Value = fam.U_GpCount;
                    cmd.Parameters.Add("@U_Profit", OleDbType.VarWChar).Value = fam.U_Profit;
                    cmd.Parameters.Add("@U_Price", OleDbType.VarWChar).Value = fam.U_Price;
                    cmd.Parameters.Add("@U_Level", OleDbType.Integer).Value = fam.U_Level;
                    // The UserTypeID key is added last, matching its position in the WHERE clause.
                    cmd.Parameters.Add("@UserTypeID", OleDbType.Integer).Value = fam.UserTypeID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_UserType  WHERE (UserTypeID = @UserTypeID)";
                    cmd.CommandText = strSQL;
                    // A type row is deleted by its key alone.
                    cmd.Parameters.Add("@UserTypeID", OleDbType.Integer).Value = fam.UserTypeID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // After an insert, the identity query on the same connection returns the new
                    // UserTypeID.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-会员类型表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_UserTypeEntity> WeldeNex_UserTypeList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_UserTypeEntity as the row mapper.
            PopulateDelegate<WeldeNex_UserTypeEntity> pd = new PopulateDelegate<WeldeNex_UserTypeEntity>(PopulateWeldeNex_UserTypeEntity);
            return GetRecordList<WeldeNex_UserTypeEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-实盘数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_ActualInsertUpdateDelete(WeldeNex_ActualEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Every data column of this table, A_BuyTime and A_CountDay included, is bound
                    // as VarWChar text; only the ActualID key is an integer.
                    strSQL = "Insert into \tWeldeNex_Actual(A_GpName,A_GpCode,A_BuyTime,A_CountDay,A_Profit)VALUES(@A_GpName,@A_GpCode,@A_BuyTime,@A_CountDay,@A_Profit)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@A_GpName", OleDbType.VarWChar).Value = fam.A_GpName;
                    cmd.Parameters.Add("@A_GpCode", OleDbType.VarWChar).Value = fam.A_GpCode;
                    // A_BuyTime goes as text, not as a date, so whatever string the entity holds
                    // is stored unchanged.
                    cmd.Parameters.Add("@A_BuyTime", OleDbType.VarWChar).Value = fam.A_BuyTime;
                    cmd.Parameters.Add("@A_CountDay", OleDbType.VarWChar).Value = fam.A_CountDay;
                    cmd.Parameters.Add("@A_Profit", OleDbType.VarWChar).Value = fam.A_Profit;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Actual SET A_GpName = @A_GpName,A_GpCode = @A_GpCode,A_BuyTime = @A_BuyTime,A_CountDay = @A_CountDay,A_Profit = @A_Profit WHERE (ActualID = @ActualID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@A_GpName", OleDbType.VarWChar).Value = fam.A_GpName;
                    cmd.Parameters.Add("@A_GpCode", OleDbType.VarWChar).Value = fam.A_GpCode;
                    cmd.Parameters.Add("@A_BuyTime", OleDbType.VarWChar).Value = fam.A_BuyTime;
                    cmd.Parameters.Add("@A_CountDay", OleDbType.VarWChar).Value = fam.A_CountDay;
                    cmd.Parameters.Add("@A_Profit", OleDbType.VarWChar).Value = fam.A_Profit;
                    // The ActualID key goes last, matching the WHERE placeholder.
                    cmd.Parameters.Add("@ActualID", OleDbType.Integer).Value = fam.ActualID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Actual  WHERE (ActualID = @ActualID)";
                    cmd.CommandText = strSQL;
                    // Deletes the single row with this ActualID, or nothing if the key is absent,
                    // which returns 0.
                    cmd.Parameters.Add("@ActualID", OleDbType.Integer).Value = fam.ActualID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Reuses the open connection so @@identity refers to the row just inserted.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-实盘分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_ActualEntity> WeldeNex_ActualList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_ActualEntity as the row mapper.
            PopulateDelegate<WeldeNex_ActualEntity> pd = new PopulateDelegate<WeldeNex_ActualEntity>(PopulateWeldeNex_ActualEntity);
            return GetRecordList<WeldeNex_ActualEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-当前推荐表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_CommendGpInsertUpdateDelete(WeldeNex_CommendGpEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Eight columns, all bound as VarWChar in the listed order; C_Time and C_Count
                    // are stored as text as well.
                    strSQL = "Insert into \tWeldeNex_CommendGp(C_GpNameO,C_TypeO,C_GpNameT,C_TypeT,C_GpNameS,C_TypeS,C_Time,C_Count)VALUES(@C_GpNameO,@C_TypeO,@C_GpNameT,@C_TypeT,@C_GpNameS,@C_TypeS,@C_Time,@C_Count)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@C_GpNameO", OleDbType.VarWChar).Value = fam.C_GpNameO;
                    cmd.Parameters.Add("@C_TypeO", OleDbType.VarWChar).Value = fam.C_TypeO;
                    cmd.Parameters.Add("@C_GpNameT", OleDbType.VarWChar).Value = fam.C_GpNameT;
                    cmd.Parameters.Add("@C_TypeT", OleDbType.VarWChar).Value = fam.C_TypeT;
                    cmd.Parameters.Add("@C_GpNameS", OleDbType.VarWChar).Value = fam.C_GpNameS;
                    cmd.Parameters.Add("@C_TypeS", OleDbType.VarWChar).Value = fam.C_TypeS;
                    cmd.Parameters.Add("@C_Time", OleDbType.VarWChar).Value = fam.C_Time;
                    cmd.Parameters.Add("@C_Count", OleDbType.VarWChar).Value = fam.C_Count;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_CommendGp SET C_GpNameO = @C_GpNameO,C_TypeO = @C_TypeO,C_GpNameT = @C_GpNameT,C_TypeT = @C_TypeT,C_GpNameS = @C_GpNameS,C_TypeS = @C_TypeS,C_Time = @C_Time,C_Count = @C_Count WHERE (CommendGpID = @CommendGpID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@C_GpNameO", OleDbType.VarWChar).Value = fam.C_GpNameO;
                    cmd.Parameters.Add("@C_TypeO", OleDbType.VarWChar).Value = fam.C_TypeO;
                    cmd.Parameters.Add("@C_GpNameT", OleDbType.VarWChar).Value = fam.C_GpNameT;
                    cmd.Parameters.Add("@C_TypeT", OleDbType.VarWChar).Value = fam.C_TypeT;
                    cmd.Parameters.Add("@C_GpNameS", OleDbType.VarWChar).Value = fam.C_GpNameS;
                    cmd.Parameters.Add("@C_TypeS", OleDbType.VarWChar).Value = fam.C_TypeS;
                    cmd.Parameters.Add("@C_Time", OleDbType.VarWChar).Value = fam.C_Time;
                    cmd.Parameters.Add("@C_Count", OleDbType.VarWChar).Value = fam.C_Count;
                    // The CommendGpID key is added after the eight SET values, matching its
                    // position at the end of the text.
                    cmd.Parameters.Add("@CommendGpID", OleDbType.Integer).Value = fam.CommendGpID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_CommendGp  WHERE (CommendGpID = @CommendGpID)";
                    cmd.CommandText = strSQL;
                    // Deletes by CommendGpID alone.
                    cmd.Parameters.Add("@CommendGpID", OleDbType.Integer).Value = fam.CommendGpID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // This count is the result for Update and Delete.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Replaces the count with the generated CommendGpID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-当前推荐表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_CommendGpEntity> WeldeNex_CommendGpList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_CommendGpEntity as the row mapper.
            PopulateDelegate<WeldeNex_CommendGpEntity> pd = new PopulateDelegate<WeldeNex_CommendGpEntity>(PopulateWeldeNex_CommendGpEntity);
            return GetRecordList<WeldeNex_CommendGpEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-当前推荐历史表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_TitleInsertUpdateDelete(WeldeNex_TitleEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Only two columns: T_DateTime is passed as a VarWChar string, not as a date.
                    strSQL = "Insert into \tWeldeNex_Title(T_DateTime,T_Content)VALUES(@T_DateTime,@T_Content)";
                    cmd.CommandText = strSQL;
                    // T_Content is bound as LongVarWChar, the long-text type.
                    cmd.Parameters.Add("@T_DateTime", OleDbType.VarWChar).Value = fam.T_DateTime;
                    cmd.Parameters.Add("@T_Content", OleDbType.LongVarWChar).Value = fam.T_Content;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Title SET T_DateTime = @T_DateTime,T_Content = @T_Content WHERE (TitleID = @TitleID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_DateTime", OleDbType.VarWChar).Value = fam.T_DateTime;
                    cmd.Parameters.Add("@T_Content", OleDbType.LongVarWChar).Value = fam.T_Content;
                    // The TitleID key comes after the two SET values.
                    cmd.Parameters.Add("@TitleID", OleDbType.Integer).Value = fam.TitleID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Title  WHERE (TitleID = @TitleID)";
                    cmd.CommandText = strSQL;
                    // Deletes a title row by key; this method issues no statement against
                    // WeldeNex_ValidateGp rows whose V_TitleID holds the same value.
                    cmd.Parameters.Add("@TitleID", OleDbType.Integer).Value = fam.TitleID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // After an insert, returns the generated TitleID instead of the row count.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-当前推荐历史表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_TitleEntity> WeldeNex_TitleList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_TitleEntity as the row mapper.
            PopulateDelegate<WeldeNex_TitleEntity> pd = new PopulateDelegate<WeldeNex_TitleEntity>(PopulateWeldeNex_TitleEntity);
            return GetRecordList<WeldeNex_TitleEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-验证榜单表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_ValidateGpInsertUpdateDelete(WeldeNex_ValidateGpEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Nine columns in VALUES order; all are text except V_TitleID, including the
                    // buy and sell times and amounts.
                    strSQL = "Insert into \tWeldeNex_ValidateGp(V_GpName,V_GpCode,V_BuyTime,V_BuyMoney,V_SellTime,V_SellMoney,V_Type,V_GetUp,V_TitleID)VALUES(@V_GpName,@V_GpCode,@V_BuyTime,@V_BuyMoney,@V_SellTime,@V_SellMoney,@V_Type,@V_GetUp,@V_TitleID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@V_GpName", OleDbType.VarWChar).Value = fam.V_GpName;
                    cmd.Parameters.Add("@V_GpCode", OleDbType.VarWChar).Value = fam.V_GpCode;
                    cmd.Parameters.Add("@V_BuyTime", OleDbType.VarWChar).Value = fam.V_BuyTime;
                    cmd.Parameters.Add("@V_BuyMoney", OleDbType.VarWChar).Value = fam.V_BuyMoney;
                    cmd.Parameters.Add("@V_SellTime", OleDbType.VarWChar).Value = fam.V_SellTime;
                    cmd.Parameters.Add("@V_SellMoney", OleDbType.VarWChar).Value = fam.V_SellMoney;
                    cmd.Parameters.Add("@V_Type", OleDbType.VarWChar).Value = fam.V_Type;
                    cmd.Parameters.Add("@V_GetUp", OleDbType.VarWChar).Value = fam.V_GetUp;
                    // V_TitleID is written as given; the method looks up no other table before the
                    // insert.
                    cmd.Parameters.Add("@V_TitleID", OleDbType.Integer).Value = fam.V_TitleID;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_ValidateGp SET V_GpName = @V_GpName,V_GpCode = @V_GpCode,V_BuyTime = @V_BuyTime,V_BuyMoney = @V_BuyMoney,V_SellTime = @V_SellTime,V_SellMoney = @V_SellMoney,V_Type = @V_Type,V_GetUp = @V_GetUp,V_TitleID = @V_TitleID WHERE (ValidateGpID = @ValidateGpID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@V_GpName", OleDbType.VarWChar).Value = fam.V_GpName;
                    cmd.Parameters.Add("@V_GpCode", OleDbType.VarWChar).Value = fam.V_GpCode;
                    cmd.Parameters.Add("@V_BuyTime", OleDbType.VarWChar).Value = fam.V_BuyTime;
                    cmd.Parameters.Add("@V_BuyMoney", OleDbType.VarWChar).Value = fam.V_BuyMoney;
                    cmd.Parameters.Add("@V_SellTime", OleDbType.VarWChar).Value = fam.V_SellTime;
                    cmd.Parameters.Add("@V_SellMoney", OleDbType.VarWChar).Value = fam.V_SellMoney;
                    cmd.Parameters.Add("@V_Type", OleDbType.VarWChar).Value = fam.V_Type;
                    cmd.Parameters.Add("@V_GetUp", OleDbType.VarWChar).Value = fam.V_GetUp;
                    cmd.Parameters.Add("@V_TitleID", OleDbType.Integer).Value = fam.V_TitleID;
                    // The ValidateGpID key goes last, after the nine SET values.
                    cmd.Parameters.Add("@ValidateGpID", OleDbType.Integer).Value = fam.ValidateGpID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_ValidateGp  WHERE (ValidateGpID = @ValidateGpID)";
                    cmd.CommandText = strSQL;
                    // Deletes by ValidateGpID; a missing key returns 0.
                    cmd.Parameters.Add("@ValidateGpID", OleDbType.Integer).Value = fam.ValidateGpID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated ValidateGpID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-验证榜单表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_ValidateGpEntity> WeldeNex_ValidateGpList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_ValidateGpEntity as the row mapper.
            PopulateDelegate<WeldeNex_ValidateGpEntity> pd = new PopulateDelegate<WeldeNex_ValidateGpEntity>(PopulateWeldeNex_ValidateGpEntity);
            return GetRecordList<WeldeNex_ValidateGpEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-当前结果记录表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_HistoryInsertUpdateDelete(WeldeNex_HistoryEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Five columns, all bound as VarWChar; H_Time is stored as text.
                    strSQL = "Insert into \tWeldeNex_History(H_GpName,H_GpCode,H_Time,H_Type,H_Goup)VALUES(@H_GpName,@H_GpCode,@H_Time,@H_Type,@H_Goup)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@H_GpName", OleDbType.VarWChar).Value = fam.H_GpName;
                    cmd.Parameters.Add("@H_GpCode", OleDbType.VarWChar).Value = fam.H_GpCode;
                    cmd.Parameters.Add("@H_Time", OleDbType.VarWChar).Value = fam.H_Time;
                    cmd.Parameters.Add("@H_Type", OleDbType.VarWChar).Value = fam.H_Type;
                    cmd.Parameters.Add("@H_Goup", OleDbType.VarWChar).Value = fam.H_Goup;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_History SET H_GpName = @H_GpName,H_GpCode = @H_GpCode,H_Time = @H_Time,H_Type = @H_Type,H_Goup = @H_Goup WHERE (HistoryID = @HistoryID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@H_GpName", OleDbType.VarWChar).Value = fam.H_GpName;
                    cmd.Parameters.Add("@H_GpCode", OleDbType.VarWChar).Value = fam.H_GpCode;
                    cmd.Parameters.Add("@H_Time", OleDbType.VarWChar).Value = fam.H_Time;
                    cmd.Parameters.Add("@H_Type", OleDbType.VarWChar).Value = fam.H_Type;
                    cmd.Parameters.Add("@H_Goup", OleDbType.VarWChar).Value = fam.H_Goup;
                    // The HistoryID key follows the five SET values.
                    cmd.Parameters.Add("@HistoryID", OleDbType.Integer).Value = fam.HistoryID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_History  WHERE (HistoryID = @HistoryID)";
                    cmd.CommandText = strSQL;
                    // Deletes by HistoryID.
                    cmd.Parameters.Add("@HistoryID", OleDbType.Integer).Value = fam.HistoryID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated HistoryID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-当前结果记录表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_HistoryEntity> WeldeNex_HistoryList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_HistoryEntity as the row mapper.
            PopulateDelegate<WeldeNex_HistoryEntity> pd = new PopulateDelegate<WeldeNex_HistoryEntity>(PopulateWeldeNex_HistoryEntity);
            return GetRecordList<WeldeNex_HistoryEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-菜单表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_MenuInsertUpdateDelete(WeldeNex_MenuEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Two columns: M_Name as short text and M_Html as long text.
                    strSQL = "Insert into \tWeldeNex_Menu(M_Name,M_Html)VALUES(@M_Name,@M_Html)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@M_Name", OleDbType.VarWChar).Value = fam.M_Name;
                    // M_Html uses LongVarWChar so markup longer than a short text field can be
                    // passed.
                    cmd.Parameters.Add("@M_Html", OleDbType.LongVarWChar).Value = fam.M_Html;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Menu SET M_Name = @M_Name,M_Html = @M_Html WHERE (MenuID = @MenuID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@M_Name", OleDbType.VarWChar).Value = fam.M_Name;
                    cmd.Parameters.Add("@M_Html", OleDbType.LongVarWChar).Value = fam.M_Html;
                    // The MenuID key comes last.
                    cmd.Parameters.Add("@MenuID", OleDbType.Integer).Value = fam.MenuID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Menu  WHERE (MenuID = @MenuID)";
                    cmd.CommandText = strSQL;
                    // Deletes by MenuID.
                    cmd.Parameters.Add("@MenuID", OleDbType.Integer).Value = fam.MenuID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated MenuID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-菜单表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_MenuEntity> WeldeNex_MenuList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_MenuEntity as the row mapper.
            PopulateDelegate<WeldeNex_MenuEntity> pd = new PopulateDelegate<WeldeNex_MenuEntity>(PopulateWeldeNex_MenuEntity);
            return GetRecordList<WeldeNex_MenuEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-后台管理员表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_AdminInsertUpdateDelete(WeldeNex_AdminEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Two short text columns, bound in the same order as the VALUES list.
                    strSQL = "Insert into \tWeldeNex_Admin(A_UserName,A_PassWord)VALUES(@A_UserName,@A_PassWord)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@A_UserName", OleDbType.VarWChar).Value = fam.A_UserName;
                    // A_PassWord is stored exactly as the entity holds it; this method does not
                    // transform it.
                    cmd.Parameters.Add("@A_PassWord", OleDbType.VarWChar).Value = fam.A_PassWord;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Admin SET A_UserName = @A_UserName,A_PassWord = @A_PassWord WHERE (AdminID = @AdminID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@A_UserName", OleDbType.VarWChar).Value = fam.A_UserName;
                    cmd.Parameters.Add("@A_PassWord", OleDbType.VarWChar).Value = fam.A_PassWord;
                    // The AdminID key comes after the two SET values.
                    cmd.Parameters.Add("@AdminID", OleDbType.Integer).Value = fam.AdminID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Admin  WHERE (AdminID = @AdminID)";
                    cmd.CommandText = strSQL;
                    // Deletes by AdminID.
                    cmd.Parameters.Add("@AdminID", OleDbType.Integer).Value = fam.AdminID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated AdminID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-后台管理员表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_AdminEntity> WeldeNex_AdminList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_AdminEntity as the row mapper.
            PopulateDelegate<WeldeNex_AdminEntity> pd = new PopulateDelegate<WeldeNex_AdminEntity>(PopulateWeldeNex_AdminEntity);
            return GetRecordList<WeldeNex_AdminEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-登录日志表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_LogInsertUpdateDelete(WeldeNex_LogEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Three columns: L_IP and L_Time are text, and L_Aid is an integer.
                    strSQL = "Insert into \tWeldeNex_Log(L_IP,L_Time,L_Aid)VALUES(@L_IP,@L_Time,@L_Aid)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@L_IP", OleDbType.VarWChar).Value = fam.L_IP;
                    // L_Time is bound as VarWChar, so the time reaches the table as a string, not
                    // a date.
                    cmd.Parameters.Add("@L_Time", OleDbType.VarWChar).Value = fam.L_Time;
                    cmd.Parameters.Add("@L_Aid", OleDbType.Integer).Value = fam.L_Aid;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Log SET L_IP = @L_IP,L_Time = @L_Time,L_Aid = @L_Aid WHERE (LogID = @LogID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@L_IP", OleDbType.VarWChar).Value = fam.L_IP;
                    cmd.Parameters.Add("@L_Time", OleDbType.VarWChar).Value = fam.L_Time;
                    cmd.Parameters.Add("@L_Aid", OleDbType.Integer).Value = fam.L_Aid;
                    // The LogID key comes last.
                    cmd.Parameters.Add("@LogID", OleDbType.Integer).Value = fam.LogID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Log  WHERE (LogID = @LogID)";
                    cmd.CommandText = strSQL;
                    // Deletes by LogID.
                    cmd.Parameters.Add("@LogID", OleDbType.Integer).Value = fam.LogID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated LogID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-登录日志表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_LogEntity> WeldeNex_LogList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_LogEntity as the row mapper.
            PopulateDelegate<WeldeNex_LogEntity> pd = new PopulateDelegate<WeldeNex_LogEntity>(PopulateWeldeNex_LogEntity);
            return GetRecordList<WeldeNex_LogEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 游戏暗藏-模板列表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_TempletsInsertUpdateDelete(WeldeNex_TempletsEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Four columns; T_Info here is short VarWChar text, not long text.
                    strSQL = "Insert into \tWeldeNex_Templets(T_Name,T_Path,T_IsOpen,T_Info)VALUES(@T_Name,@T_Path,@T_IsOpen,@T_Info)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_Name", OleDbType.VarWChar).Value = fam.T_Name;
                    cmd.Parameters.Add("@T_Path", OleDbType.VarWChar).Value = fam.T_Path;
                    // T_IsOpen is bound as Boolean for a yes/no column.
                    cmd.Parameters.Add("@T_IsOpen", OleDbType.Boolean).Value = fam.T_IsOpen;
                    cmd.Parameters.Add("@T_Info", OleDbType.VarWChar).Value = fam.T_Info;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Templets SET T_Name = @T_Name,T_Path = @T_Path,T_IsOpen = @T_IsOpen,T_Info = @T_Info WHERE (TempletsID = @TempletsID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_Name", OleDbType.VarWChar).Value = fam.T_Name;
                    cmd.Parameters.Add("@T_Path", OleDbType.VarWChar).Value = fam.T_Path;
                    cmd.Parameters.Add("@T_IsOpen", OleDbType.Boolean).Value = fam.T_IsOpen;
                    cmd.Parameters.Add("@T_Info", OleDbType.VarWChar).Value = fam.T_Info;
                    // The TempletsID key comes after the four SET values.
                    cmd.Parameters.Add("@TempletsID", OleDbType.Integer).Value = fam.TempletsID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Templets  WHERE (TempletsID = @TempletsID)";
                    cmd.CommandText = strSQL;
                    // Deletes by TempletsID.
                    cmd.Parameters.Add("@TempletsID", OleDbType.Integer).Value = fam.TempletsID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated TempletsID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 游戏暗藏-模板列表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_TempletsEntity> WeldeNex_TempletsList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_TempletsEntity as the row mapper.
            PopulateDelegate<WeldeNex_TempletsEntity> pd = new PopulateDelegate<WeldeNex_TempletsEntity>(PopulateWeldeNex_TempletsEntity);
            return GetRecordList<WeldeNex_TempletsEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 百科内容提取规则列表表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_PatternInsertUpdateDelete(WeldeNex_PatternEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Ten columns in VALUES order. P_Count is an integer, P_IsDelLink is Boolean,
                    // and the rest are text.
                    strSQL = "Insert into \tWeldeNex_Pattern(P_Name,P_Url,P_Count,P_ReqType,P_Encode,P_Linkspt,P_Titlept,P_Contentpt,P_DateFormat,P_IsDelLink)VALUES(@P_Name,@P_Url,@P_Count,@P_ReqType,@P_Encode,@P_Linkspt,@P_Titlept,@P_Contentpt,@P_DateFormat,@P_IsDelLink)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@P_Name", OleDbType.VarWChar).Value = fam.P_Name;
                    cmd.Parameters.Add("@P_Url", OleDbType.VarWChar).Value = fam.P_Url;
                    cmd.Parameters.Add("@P_Count", OleDbType.Integer).Value = fam.P_Count;
                    cmd.Parameters.Add("@P_ReqType", OleDbType.VarWChar).Value = fam.P_ReqType;
                    cmd.Parameters.Add("@P_Encode", OleDbType.VarWChar).Value = fam.P_Encode;
                    // The three pattern fields use LongVarWChar, so pattern text longer than a
                    // short text field can be passed.
                    cmd.Parameters.Add("@P_Linkspt", OleDbType.LongVarWChar).Value = fam.P_Linkspt;
                    cmd.Parameters.Add("@P_Titlept", OleDbType.LongVarWChar).Value = fam.P_Titlept;
                    cmd.Parameters.Add("@P_Contentpt", OleDbType.LongVarWChar).Value = fam.P_Contentpt;
                    cmd.Parameters.Add("@P_DateFormat", OleDbType.VarWChar).Value = fam.P_DateFormat;
                    cmd.Parameters.Add("@P_IsDelLink", OleDbType.Boolean).Value = fam.P_IsDelLink;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    // The key column is spelled patternID here, and its parameter is added last,
                    // after the ten SET values.
                    strSQL = "UPDATE WeldeNex_Pattern SET P_Name = @P_Name,P_Url = @P_Url,P_Count = @P_Count,P_ReqType = @P_ReqType,P_Encode = @P_Encode,P_Linkspt = @P_Linkspt,P_Titlept = @P_Titlept,P_Contentpt = @P_Contentpt,P_DateFormat = @P_DateFormat,P_IsDelLink = @P_IsDelLink WHERE (patternID = @patternID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@P_Name", OleDbType.VarWChar).Value = fam.P_Name;
                    cmd.Parameters.Add("@P_Url", OleDbType.VarWChar).Value = fam.P_Url;
                    cmd.Parameters.Add("@P_Count", OleDbType.Integer).Value = fam.P_Count;
                    cmd.Parameters.Add("@P_ReqType", OleDbType.VarWChar).Value = fam.P_ReqType;
                    cmd.Parameters.Add("@P_Encode", OleDbType.VarWChar).Value = fam.P_Encode;
                    cmd.Parameters.Add("@P_Linkspt", OleDbType.LongVarWChar).Value = fam.P_Linkspt;
                    cmd.Parameters.Add("@P_Titlept", OleDbType.LongVarWChar).Value = fam.P_Titlept;
                    cmd.Parameters.Add("@P_Contentpt", OleDbType.LongVarWChar).Value = fam.P_Contentpt;
                    cmd.Parameters.Add("@P_DateFormat", OleDbType.VarWChar).Value = fam.P_DateFormat;
                    cmd.Parameters.Add("@P_IsDelLink", OleDbType.Boolean).Value = fam.P_IsDelLink;
                    // Uses the entity's patternID property to match the WHERE placeholder.
                    cmd.Parameters.Add("@patternID", OleDbType.Integer).Value = fam.patternID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Pattern  WHERE (patternID = @patternID)";
                    cmd.CommandText = strSQL;
                    // Deletes by patternID.
                    cmd.Parameters.Add("@patternID", OleDbType.Integer).Value = fam.patternID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated patternID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 百科内容提取规则列表表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_PatternEntity> WeldeNex_PatternList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_PatternEntity as the row mapper.
            PopulateDelegate<WeldeNex_PatternEntity> pd = new PopulateDelegate<WeldeNex_PatternEntity>(PopulateWeldeNex_PatternEntity);
            return GetRecordList<WeldeNex_PatternEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 公司信息参数表数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_TempInsertUpdateDelete(WeldeNex_TempEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Three columns: T_FieldName and T_Info are short text, and T_Value is long
                    // text.
                    strSQL = "Insert into \tWeldeNex_Temp(T_FieldName,T_Value,T_Info)VALUES(@T_FieldName,@T_Value,@T_Info)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_FieldName", OleDbType.VarWChar).Value = fam.T_FieldName;
                    // T_Value uses LongVarWChar, so values longer than a short text field can be
                    // passed.
                    cmd.Parameters.Add("@T_Value", OleDbType.LongVarWChar).Value = fam.T_Value;
                    cmd.Parameters.Add("@T_Info", OleDbType.VarWChar).Value = fam.T_Info;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Temp SET T_FieldName = @T_FieldName,T_Value = @T_Value,T_Info = @T_Info WHERE (TempID = @TempID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@T_FieldName", OleDbType.VarWChar).Value = fam.T_FieldName;
                    cmd.Parameters.Add("@T_Value", OleDbType.LongVarWChar).Value = fam.T_Value;
                    cmd.Parameters.Add("@T_Info", OleDbType.VarWChar).Value = fam.T_Info;
                    // The TempID key comes last.
                    cmd.Parameters.Add("@TempID", OleDbType.Integer).Value = fam.TempID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Temp  WHERE (TempID = @TempID)";
                    cmd.CommandText = strSQL;
                    // Deletes by TempID.
                    cmd.Parameters.Add("@TempID", OleDbType.Integer).Value = fam.TempID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this affected-row count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated TempID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 公司信息参数表分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_TempEntity> WeldeNex_TempList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_TempEntity as the row mapper.
            PopulateDelegate<WeldeNex_TempEntity> pd = new PopulateDelegate<WeldeNex_TempEntity>(PopulateWeldeNex_TempEntity);
            return GetRecordList<WeldeNex_TempEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// 自定义页面-页面数据增删改
        /// </summary>
        /// <param name="fam">传入数据模型对象,SollaNor.Model.业务逻辑.*Entity</param>
        public override int WeldeNex_PageInsertUpdateDelete(WeldeNex_PageEntity fam)
        {
            int result = -1;
            using (OleDbConnection conn = GetSqlConnection())
            {
                string strSQL = "";
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                conn.Open();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Seven columns in VALUES order; P_Content is long text, P_IsOnTemp is
                    // Boolean, and the others are short text.
                    strSQL = "Insert into \tWeldeNex_Page(P_Path,P_TempPath,P_Title,P_Keywords,P_Description,P_Content,P_IsOnTemp)VALUES(@P_Path,@P_TempPath,@P_Title,@P_Keywords,@P_Description,@P_Content,@P_IsOnTemp)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@P_Path", OleDbType.VarWChar).Value = fam.P_Path;
                    cmd.Parameters.Add("@P_TempPath", OleDbType.VarWChar).Value = fam.P_TempPath;
                    cmd.Parameters.Add("@P_Title", OleDbType.VarWChar).Value = fam.P_Title;
                    cmd.Parameters.Add("@P_Keywords", OleDbType.VarWChar).Value = fam.P_Keywords;
                    cmd.Parameters.Add("@P_Description", OleDbType.VarWChar).Value = fam.P_Description;
                    cmd.Parameters.Add("@P_Content", OleDbType.LongVarWChar).Value = fam.P_Content;
                    // P_IsOnTemp is bound as Boolean for a yes/no column.
                    cmd.Parameters.Add("@P_IsOnTemp", OleDbType.Boolean).Value = fam.P_IsOnTemp;
                }
                else if (fam.DataTable_Action_.ToString() == "Update")
                {
                    strSQL = "UPDATE WeldeNex_Page SET P_Path = @P_Path,P_TempPath = @P_TempPath,P_Title = @P_Title,P_Keywords = @P_Keywords,P_Description = @P_Description,P_Content = @P_Content,P_IsOnTemp = @P_IsOnTemp WHERE (PageID = @PageID)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.Add("@P_Path", OleDbType.VarWChar).Value = fam.P_Path;
                    cmd.Parameters.Add("@P_TempPath", OleDbType.VarWChar).Value = fam.P_TempPath;
                    cmd.Parameters.Add("@P_Title", OleDbType.VarWChar).Value = fam.P_Title;
                    cmd.Parameters.Add("@P_Keywords", OleDbType.VarWChar).Value = fam.P_Keywords;
                    cmd.Parameters.Add("@P_Description", OleDbType.VarWChar).Value = fam.P_Description;
                    cmd.Parameters.Add("@P_Content", OleDbType.LongVarWChar).Value = fam.P_Content;
                    cmd.Parameters.Add("@P_IsOnTemp", OleDbType.Boolean).Value = fam.P_IsOnTemp;
                    // The PageID key comes after the seven SET values.
                    cmd.Parameters.Add("@PageID", OleDbType.Integer).Value = fam.PageID;
                }
                else if (fam.DataTable_Action_.ToString() == "Delete")
                {
                    strSQL = "Delete from  WeldeNex_Page  WHERE (PageID = @PageID)";
                    cmd.CommandText = strSQL;
                    // Deletes by PageID.
                    cmd.Parameters.Add("@PageID", OleDbType.Integer).Value = fam.PageID;
                }
                else
                {
                    throw (new ApplicationException("无法识别的操作命令!"));
                }
                // Update and Delete return this count.
                result = cmd.ExecuteNonQuery();
                if (fam.DataTable_Action_.ToString() == "Insert")
                {
                    // Returns the generated PageID after an insert.
                    cmd.CommandText = "SELECT @@identity";
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 自定义页面-页面分页列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override List<WeldeNex_PageEntity> WeldeNex_PageList(QueryParam qp, out int RecordCount)
        {
            // Binds PopulateWeldeNex_PageEntity as the row mapper.
            PopulateDelegate<WeldeNex_PageEntity> pd = new PopulateDelegate<WeldeNex_PageEntity>(PopulateWeldeNex_PageEntity);
            return GetRecordList<WeldeNex_PageEntity>(pd, qp, out RecordCount);
        }

        /// <summary>
        /// /获取视图列表
        /// </summary>
        /// <param name="qp">传入特定参数对象，为SollaNor.Common.QueryParam</param>
        /// <param name="RecordCount">传出查询满足条件的记录总数，型别为int，传出参数前要加out修饰符</param>
        public override DataView GetViewList(QueryParam qp, out int RecordCount)
        {
            // Filled from the page query and returned as its DefaultView, so callers get a view
            // over the current page's rows only.
            DataTable dt = new DataTable();
            // Assigned up front so the out parameter is set on every return path; the count query
            // overwrites it.
            RecordCount = 0;
            using (OleDbConnection conn = GetSqlConnection())
            {
                StringBuilder sbSQL = new StringBuilder();
                OleDbCommand cmd = new OleDbCommand();
                OleDbDataReader reader = null;
                cmd.Connection = conn;
                //计算起始记录号
                int startRecord = qp.PageIndex * qp.PageSize;
                //构建排序串
                string orderSql, reOrderSql;
                // OrderType 1 sorts the page in descending order, and the direction is inserted
                // after every comma so each listed field sorts the same way. Example: Orderfld
                // 'SortID,NewID' with OrderType 1 gives ' Order by SortID desc,NewID desc ' and
                // the reverse ' Order by SortID asc,NewID asc '.
                if (qp.OrderType == 1)
                {
                    orderSql = " Order by " + qp.Orderfld.Replace(",", " desc,") + " desc ";
                    reOrderSql = " Order by " + qp.Orderfld.Replace(",", " asc,") + " asc ";
                }
                else
                {
                    // Any other OrderType, including 0, gives an ascending page order and a
                    // descending reverse order.
                    orderSql = " Order by " + qp.Orderfld.Replace(",", " asc,") + " asc ";
                    reOrderSql = " Order by " + qp.Orderfld.Replace(",", " desc,") + " desc ";
                }
                conn.Open();
                // qp.Where is appended directly after the table name, so it must be empty or begin
                // with the WHERE keyword. The same text goes into the page query, so the count and
                // the page cover the same rows.
                cmd.CommandText = string.Format("SELECT Count(1) From {0} {1}", qp.TableName, qp.Where);
                RecordCount = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                //计算当前页记录数
                int curRecord = qp.PageSize;
                // (RecordCount - 1) / PageSize + 1 is the page count under integer division, and
                // when PageIndex equals it the page holds only the leftover rows. Example: 25 rows
                // at PageSize 10 give 24 / 10 + 1 = 3 pages, so PageIndex 3 gets 25 % 10 = 5 rows.
                // A PageSize of 0 throws DivideByZeroException here.
                if ((RecordCount - 1) / qp.PageSize + 1 == qp.PageIndex)
                {
                    curRecord = RecordCount % qp.PageSize;
                    //刚好整除的简叱
                    if (curRecord == 0)
                    {
                        // Example: 30 rows at PageSize 10 leave 30 % 10 = 0, so the last page is
                        // reset to a full 10 rows.
                        curRecord = qp.PageSize;
                    }
                }
                // The innermost query takes the first PageIndex * PageSize rows in page order. The
                // middle query reads them in reverse order and keeps the last curRecord, and the
                // outer query restores page order. Example: PageIndex 2, PageSize 10 takes rows 1
                // to 20 and keeps rows 11 to 20, so PageIndex counts from 1. Because the outer
                // layers select *, the Orderfld fields must be among qp.ReturnFields.
                sbSQL.AppendFormat("SELECT * FROM (SELECT TOP {0} * FROM (SELECT TOP {1} {2}\tFROM {3} {4} {5}) TB2\t{6}) TB3 {5} ", curRecord, startRecord, qp.ReturnFields, qp.TableName, qp.Where, orderSql, reOrderSql);
                cmd.CommandText = sbSQL.ToString();
                reader = cmd.ExecuteReader();
                // DataTable.Load reads the reader to its end, creating columns from the reader's
                // schema.
                dt.Load(reader);
                reader.Dispose();
                reader.Close();
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            // The view reflects only the rows of the requested page; the total matching count is
            // in RecordCount.
            return dt.DefaultView;
        }
        /// <summary>
        /// 获取指定条件的表字段
        /// </summary>
        /// <param name="table_name">表名</param>
        /// <param name="table_fileds">要返回的字段</param>
        /// <param name="where_fileds">条件字段</param>
        /// <param name="where_value">条件值</param>
        public override string get_table_fileds(string table_name, string table_fileds, string where_fileds, string where_value)
        {
            // Stays empty when no row matches, and a database NULL in the matched row also turns
            // into an empty string, so the two cases look the same to callers.
            string str="";
            using (OleDbConnection conn = GetSqlConnection())
            {
                // The table, the returned fields and the condition field are placed into the text
                // as given, and only the compared value is a parameter. ucase is applied to the
                // column side alone, so where_value is compared exactly as passed.
                string sql = string.Format("select {0} from {1} where ucase({2})=@where_value", table_fileds, table_name, where_fileds);
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                // A null where_value is bound as an empty string.
                cmd.Parameters.Add("@where_value", OleDbType.VarWChar).Value = where_value ?? string.Empty;
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                // Only the first column of the first row is read; further rows and columns are
                // ignored.
                if (reader.Read())
                {
                    str = reader[0].ToString();
                }
                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return str;
        }
        /// <summary>
        /// 执行指定的sql
        /// </summary>
        /// <param name="sql">传入特定参数对象</param>
        public override string execSQL(string sql)
        {
            // Returned as empty when the statement yields no row.
            string str = "";
            using (OleDbConnection conn = GetSqlConnection())
            {
                // The sql text runs exactly as given, with no parameters bound.
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                conn.Open();
                // ExecuteReader is used even for statements without a result set; in that case
                // Read returns false and the empty string is returned.
                OleDbDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // Only the first column of the first row is returned, converted with ToString.
                    str = reader[0].ToString();
                }
                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return str;

        }

        /// <summary>
        /// 更新指定table，指定字段
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="Table_FiledsValue">要更新的字段及值</param>
        /// <param name="Wheres">更新条件</param>
        public override int Update_Table_Fileds(string Table, string Table_FiledsValue, string Wheres)
        {
            int result = 0;
            using (OleDbConnection conn = GetSqlConnection())
            {
                // Builds 'Update {Table} Set {Table_FiledsValue}  Where {Wheres}'. The Where
                // keyword is always emitted, so Wheres must hold a condition, and
                // Table_FiledsValue must already be 'field=value' text with any quoting included.
                // Example: 'WeldeNex_User', 'U_State=1', 'UserID=5' gives 'Update WeldeNex_User
                // Set U_State=1  Where UserID=5'.
                string sql = string.Format("Update {0} Set {1}  Where {2}", Table, Table_FiledsValue, Wheres);
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                conn.Open();
                // Returns the number of rows changed, which is 0 when the condition matches
                // nothing.
                result = cmd.ExecuteNonQuery();
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return result;
        }
        #endregion

        #region private methor


        /// <summary>
        /// 获取记录列表
        /// </summary>
        /// <typeparam name="T">模型类型</typeparam>
        /// <param name="pd">回调委托</param>
        /// <param name="pp">查询参数</param>
        /// <param name="RecordCount">查询满足条件记录总数</param>
        private List<T> GetRecordList<T>(PopulateDelegate<T> pd, QueryParam pp, out int RecordCount)
        {
            // Receives one entity per row of the current page, in the page's sort order.
            List<T> TList = new List<T>();
            RecordCount = 0;
            using (OleDbConnection conn = GetSqlConnection())
            {
                StringBuilder sbSQL = new StringBuilder();
                OleDbCommand cmd = new OleDbCommand();
                OleDbDataReader reader = null;
                cmd.Connection = conn;
                //计算起始记录号
                int startRecord = pp.PageIndex * pp.PageSize;
                //构建排序串
                string orderSql, reOrderSql;
                // The order strings are built exactly as in GetViewList; change both together so
                // the two pagers keep returning the same rows for the same QueryParam.
                if (pp.OrderType == 1)
                {
                    orderSql = " Order by " + pp.Orderfld.Replace(",", " desc,") + " desc ";
                    reOrderSql = " Order by " + pp.Orderfld.Replace(",", " asc,") + " asc ";
                }
                else
                {
                    orderSql = " Order by " + pp.Orderfld.Replace(",", " asc,") + " asc ";
                    reOrderSql = " Order by " + pp.Orderfld.Replace(",", " desc,") + " desc ";
                }
                conn.Open();
                // Counts all rows matching pp.Where, which must be empty or start with WHERE; this
                // total is what the caller receives in RecordCount.
                cmd.CommandText = string.Format("SELECT Count(1) From {0} {1}", pp.TableName, pp.Where);
                RecordCount = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                //计算当前页记录数
                int curRecord = pp.PageSize;
                // Example: 20 rows at PageSize 10 give 19 / 10 + 1 = 2 pages, and PageIndex 2 gets
                // 20 % 10 = 0, which is reset to 10. With 0 rows, C# integer division gives -1 /
                // 10 = 0, so there is 1 page, and PageIndex 1 gets PageSize as its row count.
                if ((RecordCount - 1) / pp.PageSize + 1 == pp.PageIndex)
                {
                    curRecord = RecordCount % pp.PageSize;
                    //刚好整除的简叱
                    if (curRecord == 0)
                    {
                        curRecord = pp.PageSize;
                    }
                }
                // Uses the same three-layer TOP query as GetViewList. Example: PageIndex 1,
                // PageSize 15 takes the first 15 rows, keeps all 15, and returns them in page
                // order.
                sbSQL.AppendFormat("SELECT * FROM (SELECT TOP {0} * FROM (SELECT TOP {1} {2}\tFROM {3} {4} {5}) TB2\t{6}) TB3 {5} ", curRecord, startRecord, pp.ReturnFields, pp.TableName, pp.Where, orderSql, reOrderSql);
                cmd.CommandText = sbSQL.ToString();                
                reader = cmd.ExecuteReader();
                // One entry per result column, keyed and valued by the column name, is passed to
                // the delegate with every row. Dictionary.Add throws ArgumentException if the
                // result has two columns with the same name.
                Dictionary<string, string> dicFileds = new Dictionary<string, string>();
                // Column 0 of each schema row holds that result column's name.
                foreach (DataRow dr in reader.GetSchemaTable().Select())
                {
                    dicFileds.Add(dr[0].ToString(), dr[0].ToString());
                }
                while (reader.Read())
                {
                    // The delegate reads the reader's current row and must not advance it itself,
                    // because this loop calls Read.
                    TList.Add(pd(reader, dicFileds));
                }
                reader.Close();
                cmd.Parameters.Clear();
                reader.Dispose();
                reader.Close();
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            // Empty when the page has no rows; RecordCount still carries the total matching count.
            return TList;
        }
        #endregion

        #region 公共操作
        /// <summary>
        /// 调整顺序--》改变下拉顺序(上移还是下移=》t/f，DataTable名，表主键ID,和排序编号的名[不可以有空和特殊符号])
        /// </summary>
        /// <param name="id">要调整的ID</param>
        /// <param name="sortid">要调整的编号id</param>
        /// <param name="isUp">是否是向上移动</param>
        /// <param name="tableName">表名</param>
        /// <param name="idFieldName">id字段名</param>
        /// <param name="SortFieldName">排序字段名</param>
        public override void ChangeSort(int id, int sortid, Boolean isUp, String tableName, String idFieldName, String SortFieldName)
        {
            using (OleDbConnection conn = GetSqlConnection())
            {
                // These hold the id and sort value of the neighbouring row that the moved row
                // swaps places with.
                int tempId = 0;
                int tempSortId = 0;
                StringBuilder strSql = new StringBuilder();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                // Looks for the single nearest row in sort order. For an upward move that is the
                // row with the largest sort value below sortid, and otherwise the row with the
                // smallest sort value above it. The table and field names and sortid are joined
                // straight into the text.
                strSql.Append("select Top 1 " + idFieldName + "," + SortFieldName + " From " + tableName);
                if (isUp == true) //是否是向上移动 
                {
                    strSql.Append(" Where " + SortFieldName + "<" + sortid);
                    strSql.Append(" Order By " + SortFieldName + " Desc ");
                }
                else
                {
                    strSql.Append(" Where " + SortFieldName + ">" + sortid);
                    strSql.Append(" Order By " + SortFieldName);
                }
                cmd.CommandText = strSql.ToString();
                conn.Open();
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // If no such row exists, the row is already first when moving up or last when
                    // moving down. The method then returns without changing anything, and the
                    // using blocks close the reader and connection.
                    if (reader.HasRows == true)
                    {
                        // TOP 1 is expected to give a single row; if more are read, the values
                        // from the last one stay in tempId and tempSortId.
                        while (reader.Read())
                        {
                            // GetInt32 does no conversion, so both the id field and the sort field
                            // must be 32-bit integer columns.
                            tempId = reader.GetInt32(0);
                            tempSortId = reader.GetInt32(1);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // The two updates swap sort values. Example: moving id 5 with sortid 3 up, where
                // id 8 has sort value 2, sets id 5 to 2 and then id 8 to 3.
                string sql_update1 = "update " + tableName + " set " + SortFieldName + "=" + tempSortId + " Where " + idFieldName + "=" + id;// 把刚移过来的这个id的编号改正确。
                cmd.CommandText = sql_update1;
                cmd.ExecuteNonQuery();
                // This writes the caller's sortid rather than a value read from the table, so
                // sortid must equal the moved row's current sort value for the swap to be exact.
                string sql_update2 = "Update " + tableName + " set " + SortFieldName + "=" + sortid + " where " + idFieldName + "=" + tempId;
                cmd.CommandText = sql_update2;//把被影响到的改正确
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// 批量代码生成公用方法
        /// </summary>
        /// <param name="qp">批量操作数据库传入参数</param>
        public override void batchDbOperate(SollaNor.Common.DbBatchOperateQp qp)
        {
            // Runs the command text returned by qp.GetOperaSQL() on a fresh connection and
            // discards the affected-row count. Any error from the statement reaches the caller,
            // and the using block still disposes the connection.
            using (OleDbConnection conn = GetSqlConnection())
            {
                //把动态sql数据放在这儿
                OleDbCommand cmd = new OleDbCommand(qp.GetOperaSQL(), conn);
                // The command text is fixed before the connection opens, so GetOperaSQL is called
                // exactly once per batch.
                conn.Open();
                //执行批量update
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
