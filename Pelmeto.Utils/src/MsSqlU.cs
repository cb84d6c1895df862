using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Runs SQL against the host database named by the "Pelmeto" entry of the App.config's
    /// connectionStrings, through the provider that entry names. Every error is shown and the
    /// method returns its empty result (false, null or 0). Values of new SQL go in as parameters
    /// @p0, @p1, ... in the order given.
    /// </summary>
    public static class MsSqlU
    {
        public const string NazwaPolaczenia = "Pelmeto";

        private static DbConnection Polacz()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[NazwaPolaczenia];
            DbConnection con = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
            con.ConnectionString = cs.ConnectionString;
            con.Open();
            return con;
        }

        private static DbCommand Komenda(DbConnection con, string sql, object[] parametry)
        {
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < parametry.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = parametry[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// Runs a statement; false after showing the error.
        /// </summary>
        public static bool ExeCom(string sql, params object[] parametry)
        {
            try
            {
                using (DbConnection con = Polacz())
                using (DbCommand cmd = Komenda(con, sql, parametry))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// All rows of the first result; null after an error. Columns keep the types the provider
        /// gives, and none is read-only.
        /// </summary>
        public static DataTable ExeComToDataTable(string sql, params object[] parametry)
        {
            try
            {
                using (DbConnection con = Polacz())
                using (DbCommand cmd = Komenda(con, sql, parametry))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table;
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The first row, or null when the statement gives no row or fails.
        /// </summary>
        public static DataRow ExeComToDataRow(string sql, params object[] parametry)
        {
            DataTable table = ExeComToDataTable(sql, parametry);
            return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// The first value of the first row; null when there is none or the statement fails.
        /// </summary>
        public static object ExeComToObject(string sql, params object[] parametry)
        {
            try
            {
                using (DbConnection con = Polacz())
                using (DbCommand cmd = Komenda(con, sql, parametry))
                {
                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The first value as an int; 0 when there is none, it is NULL or the statement fails.
        /// </summary>
        public static int ExeComToInt(string sql, params object[] parametry)
        {
            return PropertyNames.ObjectToInt(ExeComToObject(sql, parametry));
        }
    }
}
