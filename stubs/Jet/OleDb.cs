// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which can't be had here (PLAN 5).
// Only the members SollaNor.Access.DbHelper calls. It hands each command on to SQLite through
// Mono.Data.Sqlite and turns the Jet SQL the project sends into SQLite SQL, no more:
// TOP n -> LIMIT n at the same nesting level, @@identity -> last_insert_rowid(), ucase(x) -> x as
// text (which keeps a text column's NOCASE collation: compares case-insensitively as in Jet), #date# and quoted dates -> the sortable
// text dates are stored in, table-qualified names in the ORDER BY over the paging subqueries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Boolean,
        Date,
        Integer,
        LongVarWChar,
        VarChar,
        VarWChar
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
            Inner = new SqliteConnection("Data Source=" + m.Groups[1].Value + ";Version=3;Default Timeout=30");
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public object Value;
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, OleDbType = type };
            Items.Add(p);
            return p;
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private SqliteCommand Build()
        {
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = JetSql.Translate(CommandText);
            foreach (OleDbParameter p in Parameters.Items)
            {
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, JetSql.ToStored(p.Value)));
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = Build();
            return new OleDbDataReader(cmd, cmd.ExecuteReader());
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteCommand _cmd;
        private readonly SqliteDataReader _r;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader reader)
        {
            _cmd = cmd;
            _r = reader;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _r.Depth; } }
        public override int FieldCount { get { return _r.FieldCount; } }
        public override bool HasRows { get { return _r.HasRows; } }
        public override bool IsClosed { get { return _r.IsClosed; } }
        public override int RecordsAffected { get { return _r.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return _r.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _r.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _r.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _r.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return _r.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _r.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _r.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return _r.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return _r.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return _r.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _r.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _r.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(_r.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return _r.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return _r.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _r.GetOrdinal(name); }
        /// <summary>
        /// Key and null facts as a Jet reader gives them for a query: none that would make
        /// DataTable.Load refuse the NULLs of an outer join.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = _r.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
            {
                row["IsKey"] = false;
                row["IsUnique"] = false;
                row["AllowDBNull"] = true;
            }
            return schema;
        }
        public override string GetString(int ordinal) { return _r.GetString(ordinal); }
        public override object GetValue(int ordinal) { return _r.GetValue(ordinal); }
        public override int GetValues(object[] values) { return _r.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return _r.IsDBNull(ordinal); }
        public override bool NextResult() { return _r.NextResult(); }
        public override bool Read() { return _r.Read(); }

        public override void Close()
        {
            _r.Close();
            _cmd.Dispose();
        }
    }

    /// <summary>
    /// Jet SQL to SQLite SQL, and Jet values to the form they are stored in.
    /// </summary>
    internal static class JetSql
    {
        private const string DateTextFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Regex DateText = new Regex(@"^\d{4}[-/]\d{1,2}[-/]\d{1,2}( \d{1,2}:\d{1,2}(:\d{1,2})?)?$");
        private static readonly Regex Top = new Regex(@"(?<=\bSELECT\s+)TOP\s+(\d+)\s*", RegexOptions.IgnoreCase);
        private static readonly Regex Qualified = new Regex(@"\b[A-Za-z_]\w*\.([A-Za-z_]\w*)\b");

        /// <summary>
        /// A value as SQLite stores it: Yes/No as 1/0, dates (and text that is a date) as sortable text.
        /// </summary>
        public static object ToStored(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is DateTime) return ((DateTime)value).ToString(DateTextFormat, CultureInfo.InvariantCulture);
            string s = value as string;
            if (s != null && DateText.IsMatch(s.Trim()))
            {
                DateTime d;
                if (DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d.ToString(DateTextFormat, CultureInfo.InvariantCulture);
            }
            return value;
        }

        public static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Ucase(sql);
            sql = Literals(sql);
            sql = Tops(sql);
            int tb = Regex.Match(sql, @"\)\s*TB2\b").Index;
            if (tb > 0)
            {
                sql = sql.Substring(0, tb) + Qualified.Replace(sql.Substring(tb), "$1");
            }
            return sql;
        }

        /// <summary>
        /// ucase(x) becomes CAST(x AS TEXT): text as in Jet, keeping a column's NOCASE collation.
        /// </summary>
        private static string Ucase(string sql)
        {
            Match m;
            while ((m = Regex.Match(sql, @"\bucase\s*\(", RegexOptions.IgnoreCase)).Success)
            {
                int depth = 0, i = m.Index + m.Length;
                for (; i < sql.Length; i++)
                {
                    if (sql[i] == '(') depth++;
                    if (sql[i] == ')' && depth-- == 0) break;
                }
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(m.Index + m.Length, i - m.Index - m.Length) + " AS TEXT" + sql.Substring(i);
            }
            return sql;
        }

        /// <summary>
        /// #date# literals and quoted dates become the stored text form.
        /// </summary>
        private static string Literals(string sql)
        {
            return Regex.Replace(sql, @"'(?:[^']|'')*'|#([^#']+)#", m =>
            {
                string inner = m.Value.StartsWith("#") ? m.Groups[1].Value : m.Value.Substring(1, m.Value.Length - 2);
                object stored = ToStored(inner);
                if (stored is string && (string)stored != inner || m.Value.StartsWith("#"))
                {
                    return "'" + stored + "'";
                }
                return m.Value;
            });
        }

        /// <summary>
        /// Each "TOP n" is dropped and " LIMIT n" put at the end of the same SELECT: the closing
        /// parenthesis of its level, or the end of the statement.
        /// </summary>
        private static string Tops(string sql)
        {
            while (true)
            {
                Match m = FindOutsideStrings(sql, Top);
                if (m == null) return sql;
                int depth = 0, end = sql.Length;
                bool quoted = false;
                for (int i = m.Index + m.Length; i < sql.Length; i++)
                {
                    char c = sql[i];
                    if (c == '\'') quoted = !quoted;
                    if (quoted) continue;
                    if (c == '(') depth++;
                    if (c == ')' && depth-- == 0) { end = i; break; }
                }
                string limit = " LIMIT " + m.Groups[1].Value + " ";
                sql = sql.Substring(0, m.Index) + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) + limit + sql.Substring(end);
            }
        }

        private static Match FindOutsideStrings(string sql, Regex regex)
        {
            foreach (Match m in regex.Matches(sql))
            {
                int quotes = 0;
                for (int i = 0; i < m.Index; i++) if (sql[i] == '\'') quotes++;
                if (quotes % 2 == 0) return m;
            }
            return null;
        }
    }
}
