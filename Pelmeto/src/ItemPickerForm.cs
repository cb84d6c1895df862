/*
 * Shows every row of the documents listing in a grid and, once the dialog closes, reports the ID
 * column of the first selected row through SelectedId. The query runs once, in the constructor, so
 * the list is not reloaded while the form is open.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;

/// <summary>
/// Picks a source document from the host's documents.
/// </summary>
public sealed class ItemPickerForm : FrmStandart
{
    private readonly GridPodstawowy grid;

    public ItemPickerForm()
    {
        Text = Ln.NazwaModulu(ModuleCode.Zest_Dokumenty);
        ClientSize = new Size(584, 362);
        grid = new GridPodstawowy();
        grid.Location = new Point(12, 12);
        grid.Size = new Size(560, 307);
        grid.DataSource = MsSqlU.ExeComToDataTable("select * from " + ModuleCode.Zest_Dokumenty);
        Controls.Add(grid);
        btnOk.Location = new Point(413, 326);
        btnCancel.Location = new Point(496, 326);
    }

    /// <summary>
    /// The picked document's id; 0 when none is picked.
    /// </summary>
    public int SelectedId()
    {
        GridView view = (GridView)grid.MainView;
        // Only the first selected handle is read: the loop returns on its first pass, and falls
        // through to 0 when no row is selected.
        foreach (int handle in view.GetSelectedRows())
        {
            return (int)((DataRowView)view.GetRow(handle)).Row[DocumentUtils.DocumentColumn.ID.ToString()];
        }
        return 0;
    }
}
