// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a Windows engine that cannot be had
// here. It hands on to SQLite through Mono.Data.Sqlite and holds only the members that
// Fenratra.Cipher and its callers use. The database password is not used: the file is not encrypted.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            // Mono.Data.Sqlite refuses an empty Password, so only the Data Source is handed on.
            Inner = new SqliteConnection("Data Source=" + DataSource(connectionString));
        }

        internal static string DataSource(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            return (string)builder["Data Source"];
        }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeParameter
    {
        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public object Value { get; set; }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand inner;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            // SQL Server accepts "DELETE table WHERE ..."; SQLite needs the FROM.
            commandText = Regex.Replace(commandText, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
            inner = new SqliteCommand(commandText, connection.Inner);
        }

        public Collections.Generic.List<SqlCeParameter> Parameters { get; } = new Collections.Generic.List<SqlCeParameter>();

        private SqliteCommand Bound()
        {
            inner.Parameters.Clear();
            foreach (SqlCeParameter parm in Parameters)
                inner.Parameters.AddWithValue(parm.ParameterName, parm.Value);
            return inner;
        }

        public SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(Bound().ExecuteReader(behavior));
        }

        public object ExecuteScalar()
        {
            // SQLite gives INTEGER as Int64; SQL Server Compact's int is Int32.
            object value = Bound().ExecuteScalar();
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        public int ExecuteNonQuery() { return Bound().ExecuteNonQuery(); }
        public void Dispose() { inner.Dispose(); }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader reader) { inner = reader; }

        public object this[string name] { get { return inner[name]; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public enum RepairOption
    {
        RecoverCorruptedRows
    }

    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        // SQLite's VACUUM rebuilds the file without its free pages: the nearest to both
        // Shrink and Compact. A destination (a connection string) gets the rebuilt copy instead.
        public void Shrink() { Run("VACUUM"); }

        public void Compact(string destination)
        {
            if (destination == null)
                Run("VACUUM");
            else
                Run("VACUUM INTO @p1", SqlCeConnection.DataSource(destination));
        }

        public bool Verify() { return "ok".Equals(Run("PRAGMA integrity_check")); }

        // Rebuilds the indexes and the file; rows on pages SQLite cannot read are not recovered.
        public void Repair(string destination, RepairOption option)
        {
            Run("REINDEX");
            Compact(destination);
        }

        // Each call opens and closes its own connection, so nothing is held between calls.
        public void Dispose() { }

        private object Run(string sql, string path = null)
        {
            using (SqlCeConnection cnn = new SqlCeConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, cnn.Inner))
            {
                cmd.Parameters.AddWithValue("@p1", path);
                cnn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
