/*
 * Edits one import template: a name, a first-row number and a grid of item rows. On load, Update
 * and Copy modes read the stored name and first row by intID, then the grid's items are loaded for
 * that id. When the form closes with OK, the name rule and the grid rows are validated, the header
 * record is written, new records get their id read back, and the grid rows are saved under that
 * id. Any failure while closing shows a message and keeps the form open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SheetSettingKey = LabelResources.SheetSettingKey;
using SheetItemKey = LabelResources.SheetItemKey;

public sealed class RecordEditForm : FrmStandart
{
        public TextEdit nameEdit;
        public LabelControl nameLabel;
        private DXValidationProvider dxValidationProvider1;
        private GridPodstawowy grid1;
        private SpinEdit spinFirstRow;
        public LabelControl firstRowLabel;
        private HyperLinkEdit hyperTopUp;
        private HyperLinkEdit hyperLinkEdit2;
        /// <summary>
        /// Defaults to Insert with id 0, so the parameterless constructor opens a blank insert
        /// form.
        /// </summary>
        private EditMode _trybForm = EditMode.Insert;
        /// <summary>
        /// Record id. It stays 0 in Insert mode until the save reads back the new record's id.
        /// </summary>
        private int intID = 0;
        private GridView _gViewGrid = null;
        private IContainer components = null;

    public RecordEditForm()
    {
        this.InitializeComponent();
        this._gViewGrid = this.grid1.MainView as GridView;
        this._gViewGrid.OptionsView.ShowGroupPanel = false;
        this._gViewGrid.OptionsView.ShowFooter = false;
        this._gViewGrid.ColumnPanelRowHeight = 30;
        this._gViewGrid.FooterPanelHeight = 20;
        // Row multi-select is needed by hyperTopUp_OpenLink, which acts on every selected row.
        this._gViewGrid.OptionsSelection.MultiSelect = true;
        this._gViewGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
    }

    /// <summary>
    /// Chains to this() so the controls exist first. Mode and id are only read later, at Load, so
    /// setting them here is in time.
    /// </summary>
    public RecordEditForm(EditMode tryb, int id) : this()
    {
        this._trybForm = tryb;
        this.intID = id;
    }

    private void SetValidationRules()
    {
        // Only Update passes its own id to the uniqueness query. Insert and Copy pass 0.
        this.dxValidationProvider1.SetValidationRule(this.nameEdit, new RecordEditForm.UniqueNameRule(ResourceStrings.ResolveString(-1954525457), this._trybForm == EditMode.Update ? this.intID : 0));
    }

    private void frmSi_Load(object sender, EventArgs e)
    {
        // Rules are attached here rather than in the constructor because the mode and id are
        // assigned after InitializeComponent runs.
        this.SetValidationRules();
        this.Text = Ln.NazwaModulu(ModuleCode.Zzzqa_Fak_SzablImp) + ResourceStrings.ResolveString(-1954525518);
        switch (this._trybForm)
        {
            case EditMode.Insert:
                this.Text += ResourceStrings.ResolveString(-1954525564);
                this.Icon = FormIcons.GetPlusIcon();
                break;
            case EditMode.Update:
            case EditMode.Copy:
                if (this._trybForm == EditMode.Update)
                {
                    this.Text += ResourceStrings.ResolveString(-1954525560);
                    this.Icon = FormIcons.GetEditIcon();
                }
                else
                {
                    this.Text += ResourceStrings.ResolveString(-1954525537);
                    this.Icon = FormIcons.GetCopyIcon();
                }
                // Reads the stored header by id and expects a row to come back. The name column is
                // cast straight to string.
                string sql = ResourceStrings.ResolveString(-1954525598) + ModuleCode.Zzzqa_Fak_SzablImp + ResourceStrings.ResolveString(-1954525343) + SheetSettingKey.Id + ResourceStrings.ResolveString(-1954525321) + this.intID;
                DataRow dataRow = MsSqlU.ExeComToDataRow(sql);
                this.nameEdit.Text = (string)dataRow[SheetSettingKey.Name.ToString()];
                this.spinFirstRow.EditValue = dataRow[SheetSettingKey.SiFirstRow.ToString()];
                break;
        }
        // In Insert mode intID is 0, so the grid is loaded for id 0.
        ImportSql.LoadTemplateItems(this.grid1, this.intID);
        if (this._trybForm != EditMode.Copy)
            return;
        // Copy keeps the source's item rows but sets this column to 0 in each one before they are
        // saved under the new id.
        foreach (DataRow row in (this.grid1.DataSource as DataTable).Rows)
            row[ResourceStrings.ResolveString(-1954525575)] = 0;
    }

    private void frmSi_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Cancel or the close box skips validation and saving entirely.
            if (this.DialogResult != DialogResult.OK)
                return;
            // Both checks run before either result is tested, so errors from both sources show at
            // once.
            bool nameValid = this.dxValidationProvider1.Validate();
            bool itemsValid = ImportValidator.ValidateGridRows(this.grid1);
            e.Cancel = !nameValid || !itemsValid;
            if (e.Cancel)
                return;
            string sql = string.Empty;
            bool saved = false;
            switch (this._trybForm)
            {
                case EditMode.Insert:
                case EditMode.Copy:
                    sql = ResourceStrings.ResolveString(-1954525632) + ModuleCode.Zzzqa_Fak_SzablImp + ResourceStrings.ResolveString(-1954525603) + SheetSettingKey.Name + ResourceStrings.ResolveString(-1954525659) + SheetSettingKey.SiFirstRow + ResourceStrings.ResolveString(-1954525652) + PropertyNames.sString(this.nameEdit.Text) + ResourceStrings.ResolveString(-1954525659) + PropertyNames.iInt(this.spinFirstRow.Value) + ResourceStrings.ResolveString(-1954525636);
                    saved = MsSqlU.ExeCom(sql);
                    break;
                case EditMode.Update:
                    sql = ResourceStrings.ResolveString(-1954525692) + ModuleCode.Zzzqa_Fak_SzablImp + ResourceStrings.ResolveString(-1954525686) + SheetSettingKey.Name + ResourceStrings.ResolveString(-1954525321) + PropertyNames.sString(this.nameEdit.Text) + ResourceStrings.ResolveString(-1954525659) + SheetSettingKey.SiFirstRow + ResourceStrings.ResolveString(-1954525321) + PropertyNames.iInt(this.spinFirstRow.Value) + ResourceStrings.ResolveString(-1954525343) + SheetSettingKey.Id + ResourceStrings.ResolveString(-1954525321) + this.intID;
                    saved = MsSqlU.ExeCom(sql);
                    break;
            }
            // A failed write keeps the form open. No item rows are saved in that case.
            e.Cancel = !saved;
            if (!saved)
                return;
            // New records must have their id read back after the write, or the grid rows would be
            // saved under id 0.
            if (this._trybForm == EditMode.Insert || this._trybForm == EditMode.Copy)
            {
                string strCmd = ResourceStrings.ResolveString(-1954525666) + SheetSettingKey.Id + ResourceStrings.ResolveString(-1954525720) + ModuleCode.Zzzqa_Fak_SzablImp;
                this.intID = MsSqlU.ExeComToInt(strCmd);
            }
            ImportValidator.SaveItemTemplateRows(this.grid1, this.intID);
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            e.Cancel = true;
        }
    }

    private void hyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            // Adds an empty row to the grid. Errors are shown as a message, not thrown.
            this.grid1.ViewAddRow();
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    private void hyperTopUp_OpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            // Each selected row gets two numeric columns set to 0 and three text columns cleared.
            // Columns are found by their label names.
            foreach (int selectedRow in this._gViewGrid.GetSelectedRows())
            {
                DataRow row = (this._gViewGrid.GetRow(selectedRow) as DataRowView).Row;
                row[LabelResources.GetSheetItemLabel(SheetItemKey.SiiCol1)] = 0;
                row[LabelResources.GetSheetItemLabel(SheetItemKey.SiiCol2)] = 0;
                row[LabelResources.GetSheetItemLabel(SheetItemKey.SiiText1)] = string.Empty;
                row[LabelResources.GetSheetItemLabel(SheetItemKey.SiiText2)] = string.Empty;
                row[LabelResources.GetSheetItemLabel(SheetItemKey.SiiText3)] = string.Empty;
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Releases designer components such as the validation provider.
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The name mask allows 1–100 non-whitespace characters, and the first-row
    /// spin is limited to 1–32000 with a default of 1.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.nameEdit = new TextEdit();
        this.nameLabel = new LabelControl();
        this.dxValidationProvider1 = new DXValidationProvider(this.components);
        this.grid1 = new GridPodstawowy();
        this.spinFirstRow = new SpinEdit();
        this.firstRowLabel = new LabelControl();
        this.hyperTopUp = new HyperLinkEdit();
        this.hyperLinkEdit2 = new HyperLinkEdit();
        ((System.ComponentModel.ISupportInitialize)this.nameEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.dxValidationProvider1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.grid1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spinFirstRow.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.hyperTopUp.Properties).BeginInit();
        this.SuspendLayout();
        this.btnOk.Location = new Point(413, 326);
        this.btnCancel.Location = new Point(496, 326);
        this.nameEdit.Location = new Point(107, 12);
        this.nameEdit.Name = "txtNazwa";
        this.nameEdit.Properties.Mask.EditMask = "(\\S){1,100}";
        this.nameEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.nameEdit.Properties.MaxLength = 100;
        this.nameEdit.Size = new Size(400, 20);
        this.nameEdit.TabIndex = 551;
        this.nameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.nameLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.nameLabel.Location = new Point(-1, 15);
        this.nameLabel.Name = "labelControl5";
        this.nameLabel.Size = new Size(102, 13);
        this.nameLabel.TabIndex = 550;
        this.nameLabel.Text = "Szablon nazwa / opis";
        this.grid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.grid1.Location = new Point(12, 88);
        this.grid1.MeniWidok = false;
        this.grid1.Name = "grid1";
        this.grid1.NumberDirectAsc = true;
        this.grid1.Size = new Size(560, 231);
        this.grid1.TabIndex = 764;
        this.spinFirstRow.EditValue = new Decimal(1);
        this.spinFirstRow.Location = new Point(107, 38);
        this.spinFirstRow.Name = "spinFirstRow";
        this.spinFirstRow.Properties.Buttons.AddRange(new EditorButton[1]
        {
      new EditorButton()
        });
        this.spinFirstRow.Properties.Mask.EditMask = "n0";
        this.spinFirstRow.Properties.MaxValue = new Decimal(32000);
        this.spinFirstRow.Properties.MinValue = new Decimal(1);
        this.spinFirstRow.Size = new Size(88, 20);
        this.spinFirstRow.TabIndex = 801;
        this.spinFirstRow.Tag = true;
        this.firstRowLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.firstRowLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.firstRowLabel.Location = new Point(11, 41);
        this.firstRowLabel.Name = "lblFirstRow";
        this.firstRowLabel.Size = new Size(90, 13);
        this.firstRowLabel.TabIndex = 800;
        this.firstRowLabel.Text = "Pierwszy wiersz:";
        this.hyperTopUp.EditValue = "[Zaznaczone dodaj do szablonu]";
        this.hyperTopUp.Location = new Point(12, 64);
        this.hyperTopUp.Name = "hyperTopUp";
        this.hyperTopUp.Properties.Appearance.BackColor = Color.Transparent;
        this.hyperTopUp.Properties.Appearance.Options.UseBackColor = true;
        this.hyperTopUp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.hyperTopUp.Size = new Size(107, 18);
        this.hyperTopUp.TabIndex = 802;
        this.hyperTopUp.OpenLink += new OpenLinkEventHandler(this.hyperTopUp_OpenLink);
        this.hyperLinkEdit2.EditValue = "[Dodaj wiersz]";
        this.hyperLinkEdit2.Location = new Point(125, 64);
        this.hyperLinkEdit2.Size = new Size(107, 18);
        this.hyperLinkEdit2.OpenLink += new OpenLinkEventHandler(this.hyperLinkEdit2_OpenLink);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(584, 362);
        this.Controls.Add(this.hyperTopUp);
        this.Controls.Add(this.hyperLinkEdit2);
        this.Controls.Add(this.spinFirstRow);
        this.Controls.Add(this.firstRowLabel);
        this.Controls.Add(this.grid1);
        this.Controls.Add(this.nameEdit);
        this.Controls.Add(this.nameLabel);
        this.FormBorderStyle = FormBorderStyle.Sizable;
        this.MaximizeBox = true;
        this.MinimumSize = new Size(600, 400);
        this.Name = "frmSi";
        this.ShowIcon = true;
        this.Text = "Szablon importu faktury";
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.frmSi_Load);
        this.FormClosing += new FormClosingEventHandler(this.frmSi_FormClosing);
        this.Controls.SetChildIndex(this.btnOk, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.Controls.SetChildIndex(this.nameLabel, 0);
        this.Controls.SetChildIndex(this.nameEdit, 0);
        this.Controls.SetChildIndex(this.grid1, 0);
        this.Controls.SetChildIndex(this.firstRowLabel, 0);
        this.Controls.SetChildIndex(this.spinFirstRow, 0);
        this.Controls.SetChildIndex(this.hyperTopUp, 0);
        ((System.ComponentModel.ISupportInitialize)this.nameEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.dxValidationProvider1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.grid1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spinFirstRow.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.hyperTopUp.Properties).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Validation rule for the name editor that checks length and then uniqueness.
    /// </summary>
    private sealed class UniqueNameRule : ValidationRule
    {
        private int _id = 0;
        private string _errorText;

        public UniqueNameRule(string error, int id)
        {
            // The supplied message is kept in _errorText so it can be restored after a short-name
            // failure has replaced ErrorText.
            this.ErrorText = error;
            this._errorText = error;
            this._id = id;
        }

        public override bool Validate(Control control, object value)
        {
            // Trimming happens before the length test: " a " becomes "a", length 1, and fails with
            // the short-name message.
            string text = control.Text.Trim();
            if (text.Length < 2)
            {
                this.ErrorText = ResourceStrings.ResolveString(-1954525354);
                return false;
            }
            this.ErrorText = this._errorText;
            // Queries with the untrimmed control text and the stored id. The name is valid only
            // when the query returns no rows.
            using (DataTable dataTable = MsSqlU.ExeComToDataTable(ResourceStrings.ResolveString(-1954525300) + SheetSettingKey.Id + ResourceStrings.ResolveString(-1954525294) + ModuleCode.Zzzqa_Fak_SzablImp + ResourceStrings.ResolveString(-1954525343) + SheetSettingKey.Name + ResourceStrings.ResolveString(-1954525321) + PropertyNames.sString(control.Text) + ResourceStrings.ResolveString(-1954525319) + SheetSettingKey.Id + ResourceStrings.ResolveString(-1954525363) + this._id))
                return dataTable.Rows.Count == 0;
        }
    }
}
