// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: the editors that pick one value from a list: LookUpEdit and ImageComboBoxEdit on a
// ComboBox, RadioGroup on RadioButtons.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Lists the rows of Properties.DataSource (a DataTable or DataView) by DisplayMember;
    /// EditValue is the ValueMember value of the selected row. An EditValue no row has selects
    /// none (ItemIndex -1) and is kept.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox comboBox = new ComboBox();
        private DataView rows;

        public LookUpEdit()
            : base(new RepositoryItemLookUpEdit(), null)
        {
            // The list takes no typed text, so a row can only be picked from the drop-down, unlike
            // the DevExpress LookUpEdit, which by default lets the user type to find a row.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndexChanged += delegate
            {
                if (!Showing)
                {
                    ChangeEditValue(RowValue(comboBox.SelectedIndex), false);
                }
            };
            SetInnerControl(comboBox);
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        /// <summary>
        /// The index of the selected row in the data source; -1 when none is.
        /// </summary>
        public int ItemIndex
        {
            get { return comboBox.SelectedIndex; }
            set
            {
                EditValue = RowValue(value);
                if (comboBox.SelectedIndex != value && value >= 0 && value < comboBox.Items.Count)
                {
                    comboBox.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// The selected row's DataRowView, or null.
        /// </summary>
        public object GetSelectedDataRow()
        {
            int index = comboBox.SelectedIndex;
            return rows != null && index >= 0 && index < rows.Count ? rows[index] : null;
        }

        protected override void ApplyProperties()
        {
            DataTable table = Properties.DataSource as DataTable;
            rows = table != null ? table.DefaultView : Properties.DataSource as DataView;
            // A read-only editor is disabled here, so it greys out and takes no focus; in
            // DevExpress a read-only editor stays enabled and focusable and only rejects changes.
            comboBox.Enabled = !Properties.ReadOnly;
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            if (rows != null)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    // Each row shows only its DisplayMember text in a plain list, while the
                    // DevExpress LookUpEdit drops down a grid showing the data source's columns.
                    comboBox.Items.Add(Convert.ToString(Field(rows[i], Properties.DisplayMember)));
                }
            }
            comboBox.EndUpdate();
        }

        protected override void ShowEditValue()
        {
            int index = -1;
            if (rows != null && EditValue != null)
            {
                for (int i = 0; i < rows.Count && index < 0; i++)
                {
                    if (ValuesEqual(Field(rows[i], Properties.ValueMember), EditValue))
                    {
                        index = i;
                    }
                }
            }
            comboBox.SelectedIndex = index;
        }

        private object RowValue(int index)
        {
            if (rows == null || index < 0 || index >= rows.Count)
            {
                return null;
            }
            return Field(rows[index], Properties.ValueMember);
        }

        private static object Field(DataRowView row, string column)
        {
            return row.DataView.Table.Columns.Contains(column) ? row[column] : null;
        }
    }

    /// <summary>
    /// Lists Properties.Items (with their image from Properties.SmallImages); EditValue is the
    /// selected item's Value. An EditValue no item has (by Equals) selects none and is kept.
    /// </summary>
    public class ImageComboBoxEdit : BaseEdit
    {
        private readonly ComboBox comboBox = new ComboBox();
        private int shownIndex = -1;

        public ImageComboBoxEdit()
            : base(new RepositoryItemImageComboBox(), null)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndexChanged += delegate
            {
                if (!Showing)
                {
                    int index = comboBox.SelectedIndex;
                    ChangeEditValue(index >= 0 ? Properties.Items[index].Value : null, false);
                    CheckSelectedIndex();
                }
            };
            comboBox.DrawItem += DrawItem;
            SetInnerControl(comboBox);
            // After the base has shown changed Items, an index they moved is reported.
            Properties.Changed += delegate { CheckSelectedIndex(); };
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set
            {
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                if (comboBox.SelectedIndex != value && value >= 0 && value < comboBox.Items.Count)
                {
                    comboBox.SelectedIndex = value;
                }
                CheckSelectedIndex();
            }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckSelectedIndex();
        }

        protected override void ApplyProperties()
        {
            comboBox.DrawMode = Properties.SmallImages != null ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            comboBox.Enabled = !Properties.ReadOnly;
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            foreach (ImageComboBoxItem item in Properties.Items)
            {
                comboBox.Items.Add(item);
            }
            comboBox.EndUpdate();
        }

        protected override void ShowEditValue()
        {
            int index = -1;
            for (int i = 0; i < Properties.Items.Count && index < 0; i++)
            {
                if (Equals(Properties.Items[i].Value, EditValue))
                {
                    index = i;
                }
            }
            comboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Raises SelectedIndexChanged when the shown index differs from the one last reported.
        /// </summary>
        private void CheckSelectedIndex()
        {
            if (shownIndex == comboBox.SelectedIndex)
            {
                return;
            }
            shownIndex = comboBox.SelectedIndex;
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Properties.Items.Count)
            {
                ImageComboBoxItem item = Properties.Items[e.Index];
                ImageList images = Properties.SmallImages;
                int x = e.Bounds.X + 2;
                if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
                {
                    images.Draw(e.Graphics, x, e.Bounds.Y + (e.Bounds.Height - images.ImageSize.Height) / 2, item.ImageIndex);
                }
                if (images != null)
                {
                    x += images.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, item.Description, e.Font, new Point(x, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// A radio button for each of Properties.Items, Properties.Columns to a row; EditValue is the
    /// checked item's Value.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly Panel panel = new Panel();

        public RadioGroup()
            : base(new RepositoryItemRadioGroup(), null)
        {
            panel.Resize += delegate { LayoutButtons(); };
            SetInnerControl(panel);
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            while (panel.Controls.Count > 0)
            {
                panel.Controls[0].Dispose();
            }
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioGroupItem picked = item;
                RadioButton radio = new RadioButton();
                radio.Text = item.Description;
                radio.Enabled = !Properties.ReadOnly;
                radio.CheckedChanged += delegate
                {
                    if (!Showing && radio.Checked)
                    {
                        ChangeEditValue(picked.Value, false);
                    }
                };
                panel.Controls.Add(radio);
            }
            LayoutButtons();
        }

        protected override void ShowEditValue()
        {
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                ((RadioButton)panel.Controls[i]).Checked = ValuesEqual(Properties.Items[i].Value, EditValue);
            }
        }

        private void LayoutButtons()
        {
            int count = panel.Controls.Count;
            if (count == 0)
            {
                return;
            }
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
            int rowCount = (count + columns - 1) / columns;
            int width = panel.ClientSize.Width / columns;
            int height = Math.Max(panel.ClientSize.Height / rowCount, 1);
            for (int i = 0; i < count; i++)
            {
                panel.Controls[i].SetBounds(i % columns * width, i / columns * height, width, height);
            }
        }
    }
}
