using System.Data;
using DevExpress.XtraEditors;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Helpers for the lookup editors, on tables whose first column is the id and second the name.
    /// </summary>
    public static class DevU
    {
        public static void TableAddFirstRow(DataTable table, string nazwa, int id)
        {
            DataRow row = table.NewRow();
            row[0] = id;
            row[1] = nazwa;
            table.Rows.InsertAt(row, 0);
        }

        /// <summary>
        /// Lists the table in the lookup and selects the row with the given id; kolumnaNazwy names
        /// the column shown, empty for the second one.
        /// </summary>
        public static void TableToLookUp(DataTable table, LookUpEdit lookUp, string kolumnaNazwy, int id)
        {
            lookUp.Properties.DataSource = table;
            lookUp.Properties.ValueMember = table.Columns[0].ColumnName;
            lookUp.Properties.DisplayMember = kolumnaNazwy.Length > 0 ? kolumnaNazwy : table.Columns[1].ColumnName;
            lookUp.EditValue = id;
        }
    }
}
