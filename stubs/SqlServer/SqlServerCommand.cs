// A stand-in for the SQL Server client that hands the program's T-SQL on to MariaDB:
// the command, a MySqlConnector command that rewrites two T-SQL forms before it runs.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Stubs.SqlServer
{
    /// <summary>
    /// A command run on MariaDB. Only `exec NAME @a = x, @b = y` (to `call NAME(x, y)`) and
    /// `select top N ...` (to `select ... limit N`) are rewritten; any other text and the
    /// parameters (@p0, ...) go on as they are.
    /// </summary>
    public sealed class SqlServerCommand : DbCommand
    {
        private static readonly Regex ExecForm = new Regex(
            @"^\s*exec\s+([^\s;(]+)(.*?)\s*(;?)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex NamedValue = new Regex(
            @"^@\w+\s*=\s*(.*)$",
            RegexOptions.Singleline);

        private static readonly Regex TopForm = new Regex(
            @"^(\s*select\s+)top\s+(\d+)\s+(.*?)\s*(;?)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly MySqlCommand inner = new MySqlCommand();
        private SqlServerConnection connection;
        private string commandText = string.Empty;

        public SqlServerCommand()
        {
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get
            {
                return connection;
            }
            set
            {
                connection = (SqlServerConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
            inner.CommandText = Translate(commandText);
            inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = Translate(commandText);
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            inner.CommandText = Translate(commandText);
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = Translate(commandText);
            return inner.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text MariaDB is given for a T-SQL statement: `exec NAME @a = x, @b = y` becomes
        /// `call NAME(x, y)`, `select top N ...` becomes `select ... limit N`, anything else is
        /// returned unchanged.
        /// </summary>
        private static string Translate(string sql)
        {
            if (sql == null)
            {
                return null;
            }

            Match exec = ExecForm.Match(sql);
            if (exec.Success)
            {
                List<string> values = new List<string>();
                foreach (string argument in SplitArguments(exec.Groups[2].Value))
                {
                    Match named = NamedValue.Match(argument);
                    values.Add(named.Success ? named.Groups[1].Value.Trim() : argument);
                }
                return "call " + exec.Groups[1].Value + "(" + string.Join(", ", values) + ")" + exec.Groups[3].Value;
            }

            Match top = TopForm.Match(sql);
            if (top.Success)
            {
                return top.Groups[1].Value + top.Groups[3].Value + " limit " + top.Groups[2].Value + top.Groups[4].Value;
            }

            return sql;
        }

        /// <summary>
        /// Splits an argument list at the commas that are outside quoted strings; each part is
        /// trimmed and empty parts are left out.
        /// </summary>
        private static List<string> SplitArguments(string text)
        {
            List<string> parts = new List<string>();
            StringBuilder part = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                if (c == ',' && !quoted)
                {
                    AddPart(parts, part);
                }
                else
                {
                    part.Append(c);
                }
            }
            AddPart(parts, part);
            return parts;
        }

        private static void AddPart(List<string> parts, StringBuilder part)
        {
            string value = part.ToString().Trim();
            if (value.Length > 0)
            {
                parts.Add(value);
            }
            part.Clear();
        }
    }
}
