// A stand-in for the SQL Server client that hands the program's T-SQL on to MariaDB:
// the connection, a MySqlConnector connection whose session sets NO_BACKSLASH_ESCAPES.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Stubs.SqlServer
{
    /// <summary>
    /// A connection to MariaDB. After it opens, backslashes in string literals are plain
    /// characters, as they are in T-SQL.
    /// </summary>
    public sealed class SqlServerConnection : DbConnection
    {
        private readonly MySqlConnection inner = new MySqlConnection();
        private string connectionString = string.Empty;

        public SqlServerConnection()
        {
        }

        public SqlServerConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The MySqlConnector connection that carries the statements.
        /// </summary>
        public MySqlConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value ?? string.Empty;
                // MySqlConnector escapes string parameters itself: it must not double backslashes
                // once the session no longer treats them as escapes.
                MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString);
                builder.NoBackslashEscapes = true;
                inner.ConnectionString = builder.ConnectionString;
            }
        }

        public override string Database
        {
            get { return inner.Database; }
        }

        public override string DataSource
        {
            get { return inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void Open()
        {
            inner.Open();
            using (MySqlCommand cmd = inner.CreateCommand())
            {
                cmd.CommandText = "SET SESSION sql_mode = CONCAT_WS(',', NULLIF(@@SESSION.sql_mode, ''), 'NO_BACKSLASH_ESCAPES')";
                cmd.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlServerCommand cmd = new SqlServerCommand();
            cmd.Connection = this;
            return cmd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
