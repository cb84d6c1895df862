// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: GridControl, a DataGridView showing its DataSource (a DataTable, columns made from
// it), and its MainView, a GridView for the selection. A row handle is the grid row's index.
// Errors set on the DataRows (SetColumnError, RowError) show in the grid.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private readonly GridView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            mainView = new GridView(this);
        }

        public BaseView MainView
        {
            get { return mainView; }
        }

        /// <summary>
        /// Mono's DataGridView doesn't read the errors of the DataRows it shows, so each cell
        /// being shown takes them from its row.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            DataRowView view = e.RowIndex >= 0 && e.RowIndex < Rows.Count ? Rows[e.RowIndex].DataBoundItem as DataRowView : null;
            if (view == null || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewRow row = Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            string column = Columns[e.ColumnIndex].DataPropertyName;
            string error = view.Row.Table.Columns.Contains(column) ? view.Row.GetColumnError(column) : string.Empty;
            if (cell.ErrorText != error)
            {
                cell.ErrorText = error;
            }
            if (row.ErrorText != view.Row.RowError)
            {
                row.ErrorText = view.Row.RowError;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
        private readonly GridControl gridControl;

        protected BaseView(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public GridControl GridControl
        {
            get { return gridControl; }
        }
    }

    public class ColumnView : BaseView
    {
        protected ColumnView(GridControl gridControl)
            : base(gridControl)
        {
        }

        /// <summary>
        /// The handles of the selected rows in ascending order; the focused row's when none is
        /// selected; none when the grid has no rows.
        /// </summary>
        public int[] GetSelectedRows()
        {
            List<int> handles = new List<int>();
            foreach (DataGridViewRow row in GridControl.SelectedRows)
            {
                AddHandle(handles, row.Index);
            }
            foreach (DataGridViewCell cell in GridControl.SelectedCells)
            {
                AddHandle(handles, cell.RowIndex);
            }
            if (handles.Count == 0 && GridControl.CurrentCell != null)
            {
                AddHandle(handles, GridControl.CurrentCell.RowIndex);
            }
            handles.Sort();
            return handles.ToArray();
        }

        /// <summary>
        /// The row's data (a DataRowView for a DataTable), or null for no such row.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
            {
                return null;
            }
            return GridControl.Rows[rowHandle].DataBoundItem;
        }

        private void AddHandle(List<int> handles, int index)
        {
            if (index >= 0 && index < GridControl.Rows.Count && !GridControl.Rows[index].IsNewRow && !handles.Contains(index))
            {
                handles.Add(index);
            }
        }
    }

    public class ColumnViewOptionsSelection
    {
        private readonly GridControl gridControl;

        internal ColumnViewOptionsSelection(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public bool MultiSelect
        {
            get { return gridControl.MultiSelect; }
            set { gridControl.MultiSelect = value; }
        }

        internal GridControl GridControl
        {
            get { return gridControl; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }

        public bool ShowFooter { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        internal GridOptionsSelection(GridControl gridControl)
            : base(gridControl)
        {
        }

        public GridMultiSelectMode MultiSelectMode
        {
            get
            {
                return GridControl.SelectionMode == DataGridViewSelectionMode.CellSelect ? GridMultiSelectMode.CellSelect : GridMultiSelectMode.RowSelect;
            }
            set
            {
                GridControl.SelectionMode = value == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            }
        }
    }

    /// <summary>
    /// The grid's view: its selection and settings. OptionsView, ColumnPanelRowHeight and
    /// FooterPanelHeight are kept but have no effect.
    /// </summary>
    public class GridView : ColumnView
    {
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsSelection optionsSelection;

        public GridView(GridControl gridControl)
            : base(gridControl)
        {
            optionsSelection = new GridOptionsSelection(gridControl);
        }

        public GridOptionsView OptionsView
        {
            get { return optionsView; }
        }

        public GridOptionsSelection OptionsSelection
        {
            get { return optionsSelection; }
        }

        public int ColumnPanelRowHeight { get; set; }

        public int FooterPanelHeight { get; set; }
    }
}
