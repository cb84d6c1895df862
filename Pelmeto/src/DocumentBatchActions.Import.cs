using System.Linq;
using System.Data;

internal sealed partial class DocumentBatchActions
{
    private sealed partial class ImportContext
    {
        /// <summary>
        /// Adds an imported row to the grid's table; runs on the grid's thread.
        /// </summary>
        public void AddRow(DataRow row)
        {
            ((DataTable)ProgressGrid.DataSource).Rows.Add(row);
        }
    }

    private sealed partial class FileImportState
    {
        /// <summary>
        /// Takes every sheet of the workbook; a workbook without sheets is not loaded.
        /// </summary>
        public void TakeSheets()
        {
            Tables.AddRange(LoadedData.Tables.Cast<DataTable>());
            if (Tables.Count == 0)
            {
                IsLoaded = false;
            }
        }
    }
}
