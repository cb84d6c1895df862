using System.Data;
using DevExpress.XtraGrid;

namespace Pelmeto.Utils
{
    /// <summary>
    /// The program's grid over a DataTable.
    /// </summary>
    public class GridPodstawowy : GridControl
    {
        /// <summary>
        /// Whether the view's own menu is offered; this grid offers none.
        /// </summary>
        public bool MeniWidok { get; set; }

        /// <summary>
        /// Whether rows are numbered from the top; kept for the designer, numbers are not shown.
        /// </summary>
        public bool NumberDirectAsc { get; set; }

        /// <summary>
        /// Adds an empty row, with the columns' default values, to the grid's table.
        /// </summary>
        public void ViewAddRow()
        {
            DataTable table = (DataTable)DataSource;
            table.Rows.Add(table.NewRow());
        }
    }
}
