// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which can't be had here (README, Stand-ins).
// Only the members SollaNor.Access.DbHelper calls. It hands each command on to SQLite through
// Mono.Data.Sqlite and turns the Jet SQL the project sends into SQLite SQL, no more:
// TOP n -> LIMIT n at the same nesting level, @@identity -> last_insert_rowid(), ucase(x) -> x as
// text (a text column keeps its NOCASE collation: compares case-insensitively as in Jet), #date#
// and quoted dates of date columns -> the sortable text dates are stored in, table-qualified names
// in the ORDER BY over the paging subqueries.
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
            // Only the Data Source value is taken from the connection string; Provider and every
            // other key are ignored, whereas the real OleDbConnection hands the whole string to
            // the named OLE DB provider.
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
        /// <summary>
        /// CommandType is stored but never read, so a StoredProcedure command still runs its text
        /// as SQL; the real OleDbCommand honours it.
        /// </summary>
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private SqliteCommand Build()
        {
            JetSql.LoadDateColumns(Connection.Inner);
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = JetSql.Translate(CommandText);
            foreach (OleDbParameter p in Parameters.Items)
            {
                // Parameters are bound to SQLite by name, and their OleDbType is ignored; the real
                // OLE DB provider binds parameters by position, in the order they were added. Each
                // value first goes through ToStored, which uses the parameter name without its
                // leading @ as a column name.
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, JetSql.ToStored(p.ParameterName, p.Value)));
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

        /// <summary>
        /// The real OleDbCommand releases its resources here; this one does nothing, since
        /// ExecuteNonQuery and ExecuteScalar dispose the SqliteCommand they build, and the reader's
        /// Close disposes the one behind ExecuteReader.
        /// </summary>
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
        /// <summary>
        /// Any convertible value is passed through Convert.ToInt32, so SQLite's 64-bit integer 5
        /// gives 5. The real OleDbDataReader throws InvalidCastException unless the column already
        /// holds an Int32.
        /// </summary>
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

        /// <summary>
        /// This also disposes the SqliteCommand that was built for this reader; the real reader's
        /// Close leaves its command alone.
        /// </summary>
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
        /// The columns declared DATETIME in the data file: the ones Jet keeps as dates.
        /// </summary>
        private static HashSet<string> dateColumns;

        public static void LoadDateColumns(SqliteConnection conn)
        {
            if (dateColumns != null) return;
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT p.name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table' AND p.type='DATETIME'";
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) names.Add(r.GetString(0));
                }
            }
            dateColumns = names;
        }

        /// <summary>
        /// A parameter's value as SQLite stores it: Yes/No as 1/0, dates (and date text for a date
        /// column) as sortable text.
        /// </summary>
        public static object ToStored(string column, object value)
        {
            if (value == null) return DBNull.Value;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is DateTime) return ((DateTime)value).ToString(DateTextFormat, CultureInfo.InvariantCulture);
            string s = value as string;
            if (s != null && dateColumns.Contains(column.TrimStart('@')))
            {
                return AsDate(s) ?? s;
            }
            return value;
        }

        private static string AsDate(string s)
        {
            DateTime d;
            if (DateText.IsMatch(s.Trim()) && DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString(DateTextFormat, CultureInfo.InvariantCulture);
            return null;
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
        /// #date# literals, and quoted dates compared with or set to a date column, become the
        /// stored text form.
        /// </summary>
        private static string Literals(string sql)
        {
            return Regex.Replace(sql, @"(?:(\w+)\s*(?:<=|>=|<>|=|<|>)\s*)?'((?:[^']|'')*)'|#([^#']+)#", m =>
            {
                if (m.Groups[3].Success)
                {
                    return "'" + (AsDate(m.Groups[3].Value) ?? m.Groups[3].Value) + "'";
                }
                string date = dateColumns.Contains(m.Groups[1].Value) ? AsDate(m.Groups[2].Value) : null;
                return date == null ? m.Value : m.Value.Substring(0, m.Groups[2].Index - m.Index) + date + "'";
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
