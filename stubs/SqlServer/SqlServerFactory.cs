// A stand-in for the SQL Server client that hands the program's T-SQL on to MariaDB:
// the provider factory that DbProviderFactories finds through the App.config.
using System.Data.Common;
using MySqlConnector;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Makes the stand-in's connections and commands; its parameters are MySqlConnector's own.
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        private SqlServerFactory()
        {
        }

        public override DbConnection CreateConnection()
        {
            return new SqlServerConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlServerCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new MySqlParameter();
        }
    }
}
