// Stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe), which cannot run on this
// machine. Only the members the program calls are here; the work is handed to SQLite through
// Mono.Data.Sqlite. The SQL Server Compact constructs the program's SQL uses are rewritten before
// they run (SqlRewriter), and values come back as the CLR types the callers cast to.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions { Updatable = 1 }

    public enum DbSeekOptions { FirstEqual }

    public enum RepairOption { RecoverCorruptedRows }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }

        // SQLite's wording is turned into SQL Server Compact's, which the callers test for.
        internal static SqlCeException From(Exception ex)
        {
            string message = ex.Message;
            Match column = Regex.Match(message, @"no such column: (\S+)");
            Match table = Regex.Match(message, @"no such table: (\S+)");
            if (column.Success)
                message = "The column name is not valid. [ Column name = " + column.Groups[1].Value + " ]";
            else if (table.Success)
                message = "The specified table does not exist. [ " + table.Groups[1].Value + " ]";
            return new SqlCeException(message, ex);
        }
    }

    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";BinaryGUID=False;FailIfMissing=True");
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex); }
        }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        // The file named by "Data Source"; the password is dropped (no encryption here) and the
        // Windows separators become '/', since SQLite does not see MONO_IOMAP's mapping.
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return pair[1].Trim().Replace('\\', '/');
            }
            throw new ArgumentException("No Data Source in the connection string");
        }
    }

    public sealed class SqlCeParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }

        public void Clear() { Items.Clear(); }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public string IndexName { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        // Every execution runs on a fresh SQLite command, so the shared command can be reused.
        internal SqliteCommand Create(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = sql;
            foreach (KeyValuePair<string, object> parameter in parameters)
                command.Parameters.Add(new SqliteParameter(parameter.Key, ToSqlite(parameter.Value)));
            return command;
        }

        internal static object ToSqlite(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Guid) return value.ToString();
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1 : 0;
            return value;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Create(SqlRewriter.Rewrite(CommandText), Parameters.Items))
            {
                try { return command.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw SqlCeException.From(ex); }
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand command = Create(SqlRewriter.Rewrite(CommandText), Parameters.Items);
            try { return new SqlCeDataReader(command, command.ExecuteReader()); }
            catch (SqliteException ex) { command.Dispose(); throw SqlCeException.From(ex); }
        }

        /// <summary>
        /// The options argument is ignored and CommandText is always taken as a table name, whereas
        /// SQL Server Compact honours the options and runs CommandText as a query unless
        /// CommandType is TableDirect.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return new SqlCeResultSet(this);
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike SQL Server Compact, whose command releases its
        /// resources.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteCommand _Command;
        private readonly SqliteDataReader _Reader;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _Command = command;
            _Reader = reader;
        }

        public int FieldCount { get { return _Reader.FieldCount; } }
        public string GetName(int i) { return _Reader.GetName(i); }

        public bool Read()
        {
            try { return _Reader.Read(); }
            catch (SqliteException ex) { throw SqlCeException.From(ex); }
        }

        // SQLite keeps text, integers and reals; the declared column type gives back the type
        // SQL Server Compact would return. Integers come back as Int32, as INT columns and
        // COUNT do there.
        public object GetValue(int i)
        {
            if (_Reader.IsDBNull(i)) return DBNull.Value;
            string declared = (_Reader.GetDataTypeName(i) ?? string.Empty).ToUpperInvariant();
            object value = _Reader.GetValue(i);
            if (declared.StartsWith("UNIQUEIDENTIFIER") && value is string) return new Guid((string)value);
            if (declared.StartsWith("DATETIME") && value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            if (declared.StartsWith("BIT") && !(value is bool)) return Convert.ToInt64(value) != 0;
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue) return (int)(long)value;
            return value;
        }

        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(_Reader.GetOrdinal(name)); } }
        public bool IsDBNull(int i) { return _Reader.IsDBNull(i); }
        public string GetString(int i) { return (string)GetValue(i); }
        public Guid GetGuid(int i) { return (Guid)GetValue(i); }
        /// <summary>
        /// Any numeric value is converted here, whereas SQL Server Compact throws
        /// InvalidCastException unless the column holds an int.
        /// </summary>
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }

        public void Close()
        {
            _Reader.Close();
            _Command.Dispose();
        }

        public void Dispose() { Close(); }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        public SqlCeCommand SelectCommand { get; set; }

        /// <summary>
        /// Every column is added as object, and is added again even if the table already has it,
        /// which throws a duplicate-name error; the library's adapter types columns from the reader
        /// and maps them onto existing columns.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            int rows = 0;
            using (SqlCeDataReader reader = SelectCommand.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    dataTable.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                    dataTable.Rows.Add(values);
                    rows++;
                }
            }
            return rows;
        }

        public void Dispose() { }
    }

    /// <summary>
    /// A table opened directly on its RowId key (the only index the program seeks on).
    /// </summary>
    public sealed class SqlCeResultSet : IDisposable
    {
        private readonly SqlCeCommand _Command;
        private readonly List<string> _Columns = new List<string>();
        private readonly SortedDictionary<int, object> _Changes = new SortedDictionary<int, object>();
        private object _Key;
        private bool _Found;

        internal SqlCeResultSet(SqlCeCommand command)
        {
            _Command = command;
            using (SqlCeDataReader reader = Run("PRAGMA table_info([" + command.CommandText + "])"))
            {
                while (reader.Read()) _Columns.Add((string)reader.GetValue(1));
            }
            if (_Columns.Count == 0)
                throw new SqlCeException("The specified table does not exist. [ " + command.CommandText + " ]", null);
        }

        private SqlCeDataReader Run(string sql, params object[] values)
        {
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < values.Length; i++) parameters.Add(new KeyValuePair<string, object>("@p" + i, values[i]));
            SqliteCommand command = _Command.Create(sql, parameters);
            try { return new SqlCeDataReader(command, command.ExecuteReader()); }
            catch (SqliteException ex) { command.Dispose(); throw SqlCeException.From(ex); }
        }

        private void Execute(string sql, List<object> values)
        {
            Run(sql, values.ToArray()).Close();
        }

        /// <summary>
        /// Seek ignores the options and IndexName and only counts matches on the table's first
        /// column, with no row positioned; SQL Server Compact seeks on the index named by IndexName
        /// and positions the result set on the row it finds.
        /// </summary>
        public bool Seek(DbSeekOptions seekOptions, params object[] index)
        {
            _Key = index[0];
            using (SqlCeDataReader reader = Run("SELECT COUNT(*) FROM [" + _Command.CommandText + "] WHERE [" + _Columns[0] + "] = @p0", _Key))
            {
                reader.Read();
                _Found = reader.GetInt32(0) > 0;
            }
            return _Found;
        }

        /// <summary>
        /// Read returns the last Seek's result every time and never advances, so a while (Read())
        /// loop does not end here, unlike SQL Server Compact, where Read moves to the next row and
        /// returns false past the last.
        /// </summary>
        public bool Read() { return _Found; }

        public void Delete()
        {
            Execute("DELETE FROM [" + _Command.CommandText + "] WHERE [" + _Columns[0] + "] = @p0", new List<object> { _Key });
        }

        public void SetValue(int ordinal, object value) { _Changes[ordinal] = value; }

        public void Update()
        {
            StringBuilder sql = new StringBuilder("UPDATE [" + _Command.CommandText + "] SET ");
            List<object> values = new List<object>();
            foreach (KeyValuePair<int, object> change in _Changes)
            {
                sql.Append(values.Count == 0 ? "" : ", ").Append("[" + _Columns[change.Key] + "] = @p" + values.Count);
                values.Add(change.Value);
            }
            sql.Append(" WHERE [" + _Columns[0] + "] = @p" + values.Count);
            values.Add(_Key);
            _Changes.Clear();
            Execute(sql.ToString(), values);
        }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(); }

        public void Insert(SqlCeUpdatableRecord record)
        {
            List<string> names = new List<string>();
            List<string> marks = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<int, object> field in record.Values)
            {
                names.Add("[" + _Columns[field.Key] + "]");
                marks.Add("@p" + values.Count);
                values.Add(field.Value);
            }
            Execute("INSERT INTO [" + _Command.CommandText + "] (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")", values);
        }

        public void Dispose() { }
    }

    public sealed class SqlCeUpdatableRecord
    {
        internal readonly SortedDictionary<int, object> Values = new SortedDictionary<int, object>();

        public void SetValue(int ordinal, object value) { Values[ordinal] = value; }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }

        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.DataSource(LocalConnectionString);
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists. [ " + path + " ]", null);
            SqliteConnection.CreateFile(path);
        }

        /// <summary>
        /// The repair option is ignored and the database is only compacted into the destination,
        /// whereas SQL Server Compact repairs the file and recovers corrupted rows for this option.
        /// </summary>
        public void Repair(string connectionString, RepairOption options) { Compact(connectionString); }

        // Copies the live database into the destination file, rebuilt and packed.
        public void Compact(string connectionString)
        {
            // A null connection string fails here in DataSource, whereas SQL Server Compact
            // compacts the database in place.
            string destination = SqlCeConnection.DataSource(connectionString);
            SqlCeConnection source = new SqlCeConnection(LocalConnectionString);
            try
            {
                source.Open();
                using (SqliteCommand command = source.Inner.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.Add(new SqliteParameter("@destination", destination));
                    command.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex) { throw SqlCeException.From(ex); }
            finally { source.Dispose(); }
        }

        public void Dispose() { }
    }

    /// <summary>
    /// Turns the SQL Server Compact SQL that the program writes into SQLite's: INSERT without INTO,
    /// '+' joining strings, CONVERT, dates written dd-MMM-yyyy, and text columns compared without
    /// case. Quoted literals and [names] are kept as they are.
    /// </summary>
    internal static class SqlRewriter
    {
        private static readonly Regex DateLiteral = new Regex(@"^\d{2}-[^\d\s-]+-\d{4} \d{2}:\d{2}:\d{2}$");

        public static string Rewrite(string sql)
        {
            int position = 0;
            bool createTable = Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE\b", RegexOptions.IgnoreCase);
            return Rewrite(sql, ref position, createTable, false);
        }

        private static string Rewrite(string sql, ref int i, bool createTable, bool untilClose)
        {
            StringBuilder output = new StringBuilder();
            int depth = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
                        end += sql[end] == '\'' ? 2 : 1;
                    string text = sql.Substring(i + 1, Math.Min(end, sql.Length) - i - 1);
                    DateTime date;
                    if (DateLiteral.IsMatch(text) && DateTime.TryParseExact(text, "dd-MMM-yyyy HH:mm:ss", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        text = date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    output.Append('\'').Append(text).Append('\'');
                    i = end + 1;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    if (end < 0) end = sql.Length - 1;
                    output.Append(sql, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == '+')
                {
                    output.Append("||");
                    i++;
                }
                else if (c == '(' || c == ')')
                {
                    if (c == '(') depth++;
                    else if (depth-- == 0 && untilClose) { i++; return output.ToString(); }
                    output.Append(c);
                    i++;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    string word = sql.Substring(start, i - start);
                    string upper = word.ToUpperInvariant();
                    Match next = Regex.Match(sql.Substring(i), @"^\s*(\(|\w+)");
                    if (upper == "INSERT" && next.Success && !next.Groups[1].Value.Equals("INTO", StringComparison.OrdinalIgnoreCase))
                    {
                        output.Append("INSERT INTO");
                    }
                    else if (upper == "CONVERT" && next.Success && next.Groups[1].Value == "(")
                    {
                        // CONVERT(type, expression) -> CAST(expression AS TEXT or INTEGER)
                        int comma = sql.IndexOf(',', i);
                        string type = sql.Substring(i, comma - i).Trim().TrimStart('(').Trim().ToUpperInvariant();
                        i = comma + 1;
                        string expression = Rewrite(sql, ref i, createTable, true);
                        output.Append("CAST((").Append(expression).Append(") AS ").Append(type.StartsWith("INT") || type == "BIT" ? "INTEGER" : "TEXT").Append(")");
                    }
                    else if (createTable && (upper == "NVARCHAR" || upper == "UNIQUEIDENTIFIER"))
                    {
                        output.Append(word);
                        Match size = Regex.Match(sql.Substring(i), @"^\s*\(\s*\d+\s*\)");
                        output.Append(size.Value).Append(" COLLATE NOCASE");
                        i += size.Length;
                    }
                    else
                    {
                        output.Append(word);
                    }
                }
                else
                {
                    output.Append(c);
                    i++;
                }
            }
            return output.ToString();
        }
    }
}
