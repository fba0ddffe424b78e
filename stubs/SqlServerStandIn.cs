// Stand-in for SQL Server, the program's database: a DbProviderFactory (registered in App.config
// under system.data/DbProviderFactories) that reaches MariaDB through MySqlConnector.
// It rewrites the two T-SQL forms that the program sends:
//   "delete T where ..."  -> "delete from T where ..."
//   "exec P a,b,c"        -> "call P(a,b,c)"
// Parameters and all other SQL pass through unchanged. Connections open with the sql mode
// NO_BACKSLASH_ESCAPES, so a string literal reads as in SQL Server: only '' is an escape, a
// backslash is a plain character.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(new MySqlCommand()); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }

        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\b)(\w+)\s+where\b", "delete from $1 where", RegexOptions.IgnoreCase);
            Match m = Regex.Match(sql, @"^\s*exec\s+(\w+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                sql = "call " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            }
            return sql;
        }
    }

    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly MySqlConnection inner = new MySqlConnection();

        public override string ConnectionString { get { return inner.ConnectionString; } set { inner.ConnectionString = new MySqlConnectionStringBuilder(value) { NoBackslashEscapes = true }.ConnectionString; } }
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Close() { inner.Close(); }
        public override void Open()
        {
            inner.Open();
            using (MySqlCommand cmd = new MySqlCommand("set session sql_mode = concat_ws(',', nullif(@@session.sql_mode, ''), 'NO_BACKSLASH_ESCAPES')", inner)) cmd.ExecuteNonQuery();
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand(inner.CreateCommand()) { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner;
        public StandInCommand(MySqlCommand command) { inner = command; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing here, whereas SqlCommand.Prepare creates a prepared version of the
        /// command on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        private MySqlCommand Ready()
        {
            inner.CommandText = StandInFactory.Rewrite(CommandText);
            if (DbConnection != null) inner.Connection = ((StandInConnection)DbConnection).inner;
            return inner;
        }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }
    }
}
