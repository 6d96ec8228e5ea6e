// Stands in for SQL Server Compact 3.5, which cannot run here: LINQ to SQL's Compact mode is handed
// on to SQLite through Mono.Data.Sqlite. Only the SQL that SQLite rejects is changed.
using System.Collections;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();
        /// <summary>
        /// Only connections are made here; CreateCommand and the other creators keep
        /// DbProviderFactory's defaults and return null, whereas SQL Server Compact's factory
        /// builds its own objects.
        /// </summary>
        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
    }

    public class SqlCeConnection : DbConnection
    {
        internal SqliteConnection Connection = new SqliteConnection();
        public override string ConnectionString { get { return Connection.ConnectionString; } set { Connection.ConnectionString = value; } }
        public override string Database { get { return Connection.Database; } }
        public override string DataSource { get { return Connection.DataSource; } }
        /// <summary>
        /// Reports SQLite's version rather than a SQL Server Compact one.
        /// </summary>
        public override string ServerVersion { get { return Connection.ServerVersion; } }
        public override ConnectionState State { get { return Connection.State; } }
        public override void ChangeDatabase(string databaseName) { Connection.ChangeDatabase(databaseName); }
        public override void Open() { Connection.Open(); }
        public override void Close() { Connection.Close(); }
        protected override DbCommand CreateDbCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction { Connection = this, Transaction = Connection.BeginTransaction(isolationLevel) };
        }
    }

    public class SqlCeTransaction : DbTransaction
    {
        internal new SqlCeConnection Connection;
        internal SqliteTransaction Transaction;
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return Transaction.IsolationLevel; } }
        public override void Commit() { Transaction.Commit(); }
        public override void Rollback() { Transaction.Rollback(); }
    }

    public class SqlCeCommand : DbCommand
    {
        private SqliteCommand command = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public override string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = Translate(value); }
        }

        // SQLite wants "LIMIT n" at the end of the SELECT for "TOP (n)", and last_insert_rowid() for @@IDENTITY.
        private static string Translate(string sql)
        {
            sql = sql.Replace("CONVERT(Int,@@IDENTITY)", "last_insert_rowid()");
            Match top;
            while ((top = Regex.Match(sql, @"SELECT TOP \(([^)]+)\) ")).Success)
            {
                // The SELECT ends at the end of the text or at the parenthesis that encloses it.
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                    if (depth < 0) break;
                }
                // Inserting before removing keeps end valid, because the removed text lies before
                // it and would shift it. For example, "SELECT TOP (1) a FROM b" becomes "SELECT
                // TOP (1) a FROM b LIMIT 1" and then "SELECT a FROM b LIMIT 1", whereas SQL Server
                // Compact runs TOP as written.
                sql = sql.Insert(end, " LIMIT " + top.Groups[1].Value).Remove(top.Index + 7, top.Length - 7);
            }
            return sql;
        }

        public override int CommandTimeout { get { return command.CommandTimeout; } set { command.CommandTimeout = value; } }
        /// <summary>
        /// The command type is only stored and never passed to the SQLite command, so every command
        /// runs as text, unlike SQL Server Compact's command, which acts on it, for example with
        /// TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return command.Parameters; } }
        protected override DbParameter CreateDbParameter() { return command.CreateParameter(); }
        public override void Cancel() { command.Cancel(); }
        public override void Prepare() { command.Prepare(); }
        public override int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return command.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new SqlCeDataReader(command.ExecuteReader(behavior)); }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; command.Connection = connection.Connection; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; command.Transaction = transaction == null ? null : transaction.Transaction; }
        }
    }

    public class SqlCeDataReader : DbDataReader
    {
        private SqliteDataReader reader;
        public SqlCeDataReader(SqliteDataReader reader) { this.reader = reader; }
        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override object this[int ordinal] { get { return reader[ordinal]; } }
        public override object this[string name] { get { return reader[name]; } }
        public override bool Read() { return reader.Read(); }
        public override bool NextResult() { return reader.NextResult(); }
        public override void Close() { reader.Close(); }
        public override IEnumerator GetEnumerator() { return reader.GetEnumerator(); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return reader.GetValues(values); }
        public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
        public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, offset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, offset, buffer, bufferOffset, length); }
    }
}
