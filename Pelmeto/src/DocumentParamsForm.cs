/*
 * Collects the settings for creating a new sales document and keeps them in one ParamGetDok
 * object, which the caller reads through GetDocumentParams after the dialog closes. The
 * constructor builds that object, and Load fills the lookups and combos and binds each editor to
 * one of its properties. Event handlers then rebuild the flag list and show or hide fields as the
 * chosen source document, document type, payment form and credit term change. The m_ladown field
 * holds off flag rebuilding until Load has finished binding. Closing with OK runs validation, then
 * SaveToDatabase, and either one failing keeps the dialog open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// Okno do tworzenia Faktury, WZ lub zamówienia klienta
/// </summary>
public sealed class DocumentParamsForm : FrmStandart
{
    #region Konstruktory i Dispose

    /// <summary>
    /// kontr and plik go into ParamGetDok and surface later as IsKh and IsPlik, which decide which
    /// controls, options and validation rules appear; typDokKor seeds TypDokZrodlowy.
    /// </summary>
    public DocumentParamsForm(bool kontr, bool plik, int typDokKor)
    {
        // Creates the controls, so it must run before any control is touched below.
        InitializeComponent();
        m_param = new ParamGetDok(LicenseReport.defaultValue, kontr, plik);
        m_param.TypDokZrodlowy = typDokKor;
        // In file mode the read-only text box shows a fixed notice; otherwise it shows the name of
        // the source document type.
        if (m_param.IsPlik) this._controlLabelText.Text = "Nie rób korekty zbiorczej dla istniejących faktur VAT";
        else
            this._controlLabelText.Text = DocumentUtils.Get((DocumentUtils.DocumentType) m_param.TypDokZrodlowy);
    }
    #endregion

    #region Kod wygenerowany przez projektanta komponentu

    /// <summary>
    /// Holds the validation provider, which Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Wyczyść wszystkie używane zasoby.
    /// </summary>
    /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Kod generowany przez Projektanta składników

    private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
    private DevExpress.XtraEditors.CheckEdit m_checkWycofajSkutekMag;
    public DevExpress.XtraEditors.LabelControl SourceDocLabel;
    public DevExpress.XtraEditors.LabelControl CreditTermLabel;
    private DevExpress.XtraEditors.DateEdit dateEdit1;
    public DevExpress.XtraEditors.LabelControl Date2Label;
    private DevExpress.XtraEditors.DateEdit dateEditP;
    public DevExpress.XtraEditors.LabelControl IssueDateLabel;
    private DevExpress.XtraEditors.DateEdit dateEditZ;
    public DevExpress.XtraEditors.LabelControl CategoryLabel;
    public DevExpress.XtraEditors.LookUpEdit DocumentTypeLookUp;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    public DevExpress.XtraEditors.LabelControl FlagLabel;
    public DevExpress.XtraEditors.LookUpEdit categoryLookUp;
    public DevExpress.XtraEditors.LabelControl DocumentTypeLabel;
    public DevExpress.XtraEditors.LabelControl WarehouseLabel;
    public DevExpress.XtraEditors.LookUpEdit warehouseLookUp;
    private DevExpress.XtraEditors.CheckEdit m_checkDodajNrZrodlowy;
    public DevExpress.XtraEditors.LabelControl RemarksPlaceLabel;
    private Pelmeto.Utils.CustomRadioGroup m_radioGroup1;
    private DevExpress.XtraEditors.TextEdit textEditOpisPoz;
    public DevExpress.XtraEditors.LabelControl RemarksLabel;
    private DevExpress.XtraEditors.TextEdit textEditUwagi;
    private Pelmeto.Utils.CustomRadioGroup customRadioGroup1;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
    private DevExpress.XtraEditors.ImageComboBoxEdit cmbFlagi;
    private DevExpress.XtraEditors.TextEdit _controlLabelText;
    public DevExpress.XtraEditors.LabelControl PaymentFormLabel;
    private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormaPlatn;
    private DevExpress.XtraEditors.ImageComboBoxEdit cmbTerminKredytu;
    /// <summary>
    /// The single parameter object every bound editor reads and writes; it is created in the
    /// constructor, so it exists before Load binds to it.
    /// </summary>
    private ParamGetDok m_param;
    /// <summary>
    /// Stays true until Load has bound the main lookups, so UstawFlagi does nothing while the
    /// binding in Load raises EditValueChanged events.
    /// </summary>
    private bool m_ladown = true;

    /// <summary>
    /// Inicjuje składniki
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentParamsForm));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
        this.m_checkWycofajSkutekMag = new DevExpress.XtraEditors.CheckEdit();
        this.SourceDocLabel = new DevExpress.XtraEditors.LabelControl();
        this.CreditTermLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
        this.Date2Label = new DevExpress.XtraEditors.LabelControl();
        this.dateEditP = new DevExpress.XtraEditors.DateEdit();
        this.IssueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateEditZ = new DevExpress.XtraEditors.DateEdit();
        this.CategoryLabel = new DevExpress.XtraEditors.LabelControl();
        this.DocumentTypeLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.PaymentFormLabel = new DevExpress.XtraEditors.LabelControl();
        this.cmbFormaPlatn = new DevExpress.XtraEditors.ImageComboBoxEdit();
        this.customRadioGroup1 = new Pelmeto.Utils.CustomRadioGroup();
        this.RemarksLabel = new DevExpress.XtraEditors.LabelControl();
        this.textEditUwagi = new DevExpress.XtraEditors.TextEdit();
        this.m_radioGroup1 = new Pelmeto.Utils.CustomRadioGroup();
        this.RemarksPlaceLabel = new DevExpress.XtraEditors.LabelControl();
        this.m_checkDodajNrZrodlowy = new DevExpress.XtraEditors.CheckEdit();
        this.WarehouseLabel = new DevExpress.XtraEditors.LabelControl();
        this.warehouseLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.FlagLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.DocumentTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.textEditOpisPoz = new DevExpress.XtraEditors.TextEdit();
        this.cmbFlagi = new DevExpress.XtraEditors.ImageComboBoxEdit();
        this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
        this._controlLabelText = new DevExpress.XtraEditors.TextEdit();
        this.cmbTerminKredytu = new DevExpress.XtraEditors.ImageComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_checkWycofajSkutekMag.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditP.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditP.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditZ.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditZ.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DocumentTypeLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPlatn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customRadioGroup1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditUwagi.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_checkDodajNrZrodlowy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.warehouseLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditOpisPoz.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbFlagi.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._controlLabelText.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbTerminKredytu.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.Location = new System.Drawing.Point(518, 408);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(601, 408);
        // 
        // lookUpEdit1
        // 
        this.lookUpEdit1.EditValue = 0;
        this.lookUpEdit1.Location = new System.Drawing.Point(160, 12);
        this.lookUpEdit1.Name = "lookUpEdit1";
        this.lookUpEdit1.Properties.ActionButtonIndex = 1;
        this.lookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        this.lookUpEdit1.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("lookUpEdit1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Wybór", null, null, true),
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
        this.lookUpEdit1.Properties.DropDownRows = 13;
        this.lookUpEdit1.Properties.NullText = "Nie wybrano";
        this.lookUpEdit1.Properties.PopupSizeable = false;
        this.lookUpEdit1.Properties.ReadOnly = true;
        this.lookUpEdit1.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.lookUpEdit1.Properties.ShowFooter = false;
        this.lookUpEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        this.lookUpEdit1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit1_Properties_ButtonClick);
        this.lookUpEdit1.Size = new System.Drawing.Size(250, 22);
        this.lookUpEdit1.TabIndex = 755;
        this.lookUpEdit1.Visible = false;
        this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.LookUpEdit1_EditValueChanged);
        // 
        // m_checkWycofajSkutekMag
        // 
        this.m_checkWycofajSkutekMag.Location = new System.Drawing.Point(151, 303);
        this.m_checkWycofajSkutekMag.Name = "m_checkWycofajSkutekMag";
        this.m_checkWycofajSkutekMag.Properties.Caption = "wycofaj skutek z magazynu";
        this.m_checkWycofajSkutekMag.Size = new System.Drawing.Size(266, 19);
        this.m_checkWycofajSkutekMag.TabIndex = 758;
        // 
        // SourceDocLabel
        // 
        this.SourceDocLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.SourceDocLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.SourceDocLabel.Location = new System.Drawing.Point(43, 16);
        this.SourceDocLabel.Name = "SourceDocLabel";
        this.SourceDocLabel.Size = new System.Drawing.Size(111, 13);
        this.SourceDocLabel.TabIndex = 834;
        this.SourceDocLabel.Text = "labelControl1";
        // 
        // CreditTermLabel
        // 
        this.CreditTermLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.CreditTermLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.CreditTermLabel.Location = new System.Drawing.Point(-4, 157);
        this.CreditTermLabel.Name = "CreditTermLabel";
        this.CreditTermLabel.Size = new System.Drawing.Size(151, 13);
        this.CreditTermLabel.TabIndex = 838;
        this.CreditTermLabel.Text = "Termin zapłaty:";
        this.CreditTermLabel.Visible = false;
        // 
        // dateEdit1
        // 
        this.dateEdit1.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
        this.dateEdit1.Location = new System.Drawing.Point(416, 154);
        this.dateEdit1.Name = "dateEdit1";
        this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit1.Size = new System.Drawing.Size(83, 20);
        this.dateEdit1.TabIndex = 837;
        this.dateEdit1.Visible = false;
        // 
        // Date2Label
        // 
        this.Date2Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.Date2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.Date2Label.Location = new System.Drawing.Point(416, 53);
        this.Date2Label.Name = "Date2Label";
        this.Date2Label.Size = new System.Drawing.Size(144, 13);
        this.Date2Label.TabIndex = 840;
        this.Date2Label.Text = "Data wystawienia otrzymana:";
        // 
        // dateEditP
        // 
        this.dateEditP.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
        this.dateEditP.Location = new System.Drawing.Point(566, 50);
        this.dateEditP.Name = "dateEditP";
        this.dateEditP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.dateEditP.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditP.Size = new System.Drawing.Size(83, 20);
        this.dateEditP.TabIndex = 839;
        // 
        // IssueDateLabel
        // 
        this.IssueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.IssueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.IssueDateLabel.Location = new System.Drawing.Point(458, 27);
        this.IssueDateLabel.Name = "IssueDateLabel";
        this.IssueDateLabel.Size = new System.Drawing.Size(102, 13);
        this.IssueDateLabel.TabIndex = 842;
        this.IssueDateLabel.Text = "Data wystawienia:";
        // 
        // dateEditZ
        // 
        this.dateEditZ.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
        this.dateEditZ.Location = new System.Drawing.Point(566, 24);
        this.dateEditZ.Name = "dateEditZ";
        this.dateEditZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.dateEditZ.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditZ.Size = new System.Drawing.Size(83, 20);
        this.dateEditZ.TabIndex = 841;
        // 
        // CategoryLabel
        // 
        this.CategoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.CategoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.CategoryLabel.Location = new System.Drawing.Point(81, 79);
        this.CategoryLabel.Name = "CategoryLabel";
        this.CategoryLabel.Size = new System.Drawing.Size(66, 13);
        this.CategoryLabel.TabIndex = 844;
        this.CategoryLabel.Text = "Kategoria:";
        // 
        // DocumentTypeLookUp
        // 
        this.DocumentTypeLookUp.Location = new System.Drawing.Point(153, 24);
        this.DocumentTypeLookUp.Name = "DocumentTypeLookUp";
        this.DocumentTypeLookUp.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.DocumentTypeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.DocumentTypeLookUp.Properties.DropDownRows = 13;
        this.DocumentTypeLookUp.Properties.NullText = "Nie wybrano";
        this.DocumentTypeLookUp.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.DocumentTypeLookUp.Properties.ShowFooter = false;
        this.DocumentTypeLookUp.Properties.ShowHeader = false;
        this.DocumentTypeLookUp.Size = new System.Drawing.Size(250, 20);
        this.DocumentTypeLookUp.TabIndex = 843;
        this.DocumentTypeLookUp.EditValueChanged += new System.EventHandler(this.DocumentTypeLookUp_EditValueChanged);
        // 
        // groupControl1
        // 
        this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupControl1.Controls.Add(this.cmbTerminKredytu);
        this.groupControl1.Controls.Add(this.PaymentFormLabel);
        this.groupControl1.Controls.Add(this.cmbFormaPlatn);
        this.groupControl1.Controls.Add(this.customRadioGroup1);
        this.groupControl1.Controls.Add(this.RemarksLabel);
        this.groupControl1.Controls.Add(this.textEditUwagi);
        this.groupControl1.Controls.Add(this.m_radioGroup1);
        this.groupControl1.Controls.Add(this.RemarksPlaceLabel);
        this.groupControl1.Controls.Add(this.m_checkDodajNrZrodlowy);
        this.groupControl1.Controls.Add(this.WarehouseLabel);
        this.groupControl1.Controls.Add(this.warehouseLookUp);
        this.groupControl1.Controls.Add(this.FlagLabel);
        this.groupControl1.Controls.Add(this.categoryLookUp);
        this.groupControl1.Controls.Add(this.DocumentTypeLabel);
        this.groupControl1.Controls.Add(this.DocumentTypeLookUp);
        this.groupControl1.Controls.Add(this.IssueDateLabel);
        this.groupControl1.Controls.Add(this.m_checkWycofajSkutekMag);
        this.groupControl1.Controls.Add(this.CategoryLabel);
        this.groupControl1.Controls.Add(this.dateEditZ);
        this.groupControl1.Controls.Add(this.Date2Label);
        this.groupControl1.Controls.Add(this.dateEdit1);
        this.groupControl1.Controls.Add(this.dateEditP);
        this.groupControl1.Controls.Add(this.CreditTermLabel);
        this.groupControl1.Controls.Add(this.textEditOpisPoz);
        this.groupControl1.Controls.Add(this.cmbFlagi);
        this.groupControl1.Location = new System.Drawing.Point(12, 40);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(665, 361);
        this.groupControl1.TabIndex = 845;
        this.groupControl1.Text = "groupControl1";
        // 
        // PaymentFormLabel
        // 
        this.PaymentFormLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.PaymentFormLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.PaymentFormLabel.Location = new System.Drawing.Point(45, 131);
        this.PaymentFormLabel.Name = "PaymentFormLabel";
        this.PaymentFormLabel.Size = new System.Drawing.Size(102, 13);
        this.PaymentFormLabel.TabIndex = 859;
        this.PaymentFormLabel.Text = "Rodzaj:";
        // 
        // cmbFormaPlatn
        // 
        this.cmbFormaPlatn.Location = new System.Drawing.Point(153, 128);
        this.cmbFormaPlatn.Name = "cmbFormaPlatn";
        this.cmbFormaPlatn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.cmbFormaPlatn.Properties.DropDownRows = 13;
        this.cmbFormaPlatn.Properties.NullText = "Nie wybrano";
        this.cmbFormaPlatn.Size = new System.Drawing.Size(250, 20);
        this.cmbFormaPlatn.TabIndex = 860;
        this.cmbFormaPlatn.SelectedIndexChanged += new System.EventHandler(this.CmbFormaPlatn_SelectedIndexChanged);
        // 
        // customRadioGroup1
        // 
        this.customRadioGroup1.EditValue = 1;
        this.customRadioGroup1.Location = new System.Drawing.Point(153, 250);
        this.customRadioGroup1.Name = "customRadioGroup1";
        this.customRadioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.customRadioGroup1.Properties.Appearance.Options.UseBackColor = true;
        this.customRadioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.customRadioGroup1.Properties.Columns = 3;
        this.customRadioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Wydrukuj"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Nie drukuj"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Wydrukuj podgląd")});
        this.customRadioGroup1.Size = new System.Drawing.Size(559, 22);
        this.customRadioGroup1.TabIndex = 857;
        // 
        // RemarksLabel
        // 
        this.RemarksLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.RemarksLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.RemarksLabel.Location = new System.Drawing.Point(45, 232);
        this.RemarksLabel.Name = "RemarksLabel";
        this.RemarksLabel.Size = new System.Drawing.Size(102, 13);
        this.RemarksLabel.TabIndex = 855;
        this.RemarksLabel.Text = "Uwagi:";
        // 
        // textEditUwagi
        // 
        this.textEditUwagi.Location = new System.Drawing.Point(153, 229);
        this.textEditUwagi.Name = "textEditUwagi";
        this.textEditUwagi.Properties.MaxLength = 500;
        this.textEditUwagi.Size = new System.Drawing.Size(496, 20);
        this.textEditUwagi.TabIndex = 856;
        // 
        // m_radioGroup1
        // 
        this.m_radioGroup1.EditValue = 1;
        this.m_radioGroup1.Location = new System.Drawing.Point(153, 201);
        this.m_radioGroup1.Name = "m_radioGroup1";
        this.m_radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.m_radioGroup1.Properties.Appearance.Options.UseBackColor = true;
        this.m_radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.m_radioGroup1.Properties.Columns = 3;
        this.m_radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Na dole"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Przed opisem"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Za opisem")});
        this.m_radioGroup1.Size = new System.Drawing.Size(559, 22);
        this.m_radioGroup1.TabIndex = 854;
        // 
        // RemarksPlaceLabel
        // 
        this.RemarksPlaceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.RemarksPlaceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.RemarksPlaceLabel.Location = new System.Drawing.Point(45, 183);
        this.RemarksPlaceLabel.Name = "RemarksPlaceLabel";
        this.RemarksPlaceLabel.Size = new System.Drawing.Size(102, 13);
        this.RemarksPlaceLabel.TabIndex = 852;
        this.RemarksPlaceLabel.Text = "Pokaż uwagi:";
        // 
        // m_checkDodajNrZrodlowy
        // 
        this.m_checkDodajNrZrodlowy.Location = new System.Drawing.Point(151, 278);
        this.m_checkDodajNrZrodlowy.Name = "m_checkDodajNrZrodlowy";
        this.m_checkDodajNrZrodlowy.Properties.Caption = "Pokaż datę zapłaty";
        this.m_checkDodajNrZrodlowy.Size = new System.Drawing.Size(266, 19);
        this.m_checkDodajNrZrodlowy.TabIndex = 851;
        // 
        // WarehouseLabel
        // 
        this.WarehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.WarehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.WarehouseLabel.Location = new System.Drawing.Point(81, 53);
        this.WarehouseLabel.Name = "WarehouseLabel";
        this.WarehouseLabel.Size = new System.Drawing.Size(66, 13);
        this.WarehouseLabel.TabIndex = 850;
        this.WarehouseLabel.Text = "Magazyn:";
        // 
        // warehouseLookUp
        // 
        this.warehouseLookUp.Location = new System.Drawing.Point(153, 50);
        this.warehouseLookUp.Name = "warehouseLookUp";
        this.warehouseLookUp.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.warehouseLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.warehouseLookUp.Properties.DropDownRows = 13;
        this.warehouseLookUp.Properties.NullText = "Nie wybrano";
        this.warehouseLookUp.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.warehouseLookUp.Properties.ShowFooter = false;
        this.warehouseLookUp.Properties.ShowHeader = false;
        this.warehouseLookUp.Size = new System.Drawing.Size(250, 20);
        this.warehouseLookUp.TabIndex = 849;
        // 
        // FlagLabel
        // 
        this.FlagLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.FlagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.FlagLabel.Location = new System.Drawing.Point(81, 105);
        this.FlagLabel.Name = "FlagLabel";
        this.FlagLabel.Size = new System.Drawing.Size(66, 13);
        this.FlagLabel.TabIndex = 847;
        this.FlagLabel.Text = "Cechy:";
        // 
        // categoryLookUp
        // 
        this.categoryLookUp.Location = new System.Drawing.Point(153, 76);
        this.categoryLookUp.Name = "categoryLookUp";
        this.categoryLookUp.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.categoryLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.categoryLookUp.Properties.DropDownRows = 13;
        this.categoryLookUp.Properties.NullText = "Nie wybrano";
        this.categoryLookUp.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        this.categoryLookUp.Properties.ShowFooter = false;
        this.categoryLookUp.Properties.ShowHeader = false;
        this.categoryLookUp.Size = new System.Drawing.Size(250, 20);
        this.categoryLookUp.TabIndex = 845;
        // 
        // DocumentTypeLabel
        // 
        this.DocumentTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.DocumentTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.DocumentTypeLabel.Location = new System.Drawing.Point(81, 27);
        this.DocumentTypeLabel.Name = "DocumentTypeLabel";
        this.DocumentTypeLabel.Size = new System.Drawing.Size(66, 13);
        this.DocumentTypeLabel.TabIndex = 846;
        this.DocumentTypeLabel.Text = "Typ:";
        // 
        // textEditOpisPoz
        // 
        this.textEditOpisPoz.Location = new System.Drawing.Point(153, 180);
        this.textEditOpisPoz.Name = "textEditOpisPoz";
        this.textEditOpisPoz.Properties.MaxLength = 255;
        this.textEditOpisPoz.Size = new System.Drawing.Size(496, 20);
        this.textEditOpisPoz.TabIndex = 853;
        // 
        // cmbFlagi
        // 
        this.cmbFlagi.Location = new System.Drawing.Point(153, 102);
        this.cmbFlagi.Name = "cmbFlagi";
        this.cmbFlagi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.cmbFlagi.Properties.DropDownRows = 13;
        this.cmbFlagi.Properties.NullText = "Nie wybrano";
        this.cmbFlagi.Size = new System.Drawing.Size(250, 20);
        this.cmbFlagi.TabIndex = 848;
        // 
        // _controlLabelText
        // 
        this._controlLabelText.EditValue = "labelText";
        this._controlLabelText.Location = new System.Drawing.Point(160, 13);
        this._controlLabelText.Name = "_controlLabelText";
        this._controlLabelText.Properties.MaxLength = 255;
        this._controlLabelText.Properties.ReadOnly = true;
        this._controlLabelText.Size = new System.Drawing.Size(250, 20);
        this._controlLabelText.TabIndex = 858;
        // 
        // cmbTerminKredytu
        // 
        this.cmbTerminKredytu.Location = new System.Drawing.Point(153, 154);
        this.cmbTerminKredytu.Name = "cmbTerminKredytu";
        this.cmbTerminKredytu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        this.cmbTerminKredytu.Properties.DropDownRows = 13;
        this.cmbTerminKredytu.Properties.NullText = "Nie wybrano";
        this.cmbTerminKredytu.Size = new System.Drawing.Size(250, 20);
        this.cmbTerminKredytu.TabIndex = 861;
        this.cmbTerminKredytu.SelectedIndexChanged += new System.EventHandler(this.CmbTerminKredytu_SelectedIndexChanged);
        // 
        // DocumentParamsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(689, 444);
        this.Controls.Add(this.groupControl1);
        this.Controls.Add(this.SourceDocLabel);
        this.Controls.Add(this.lookUpEdit1);
        this.Controls.Add(this._controlLabelText);
        this.Name = "DocumentParamsForm";
        this.Text = "Wprowadzanie nowego dokumentu sprzedaży";
        this.Load += new System.EventHandler(this.DocumentParamsForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentParamsForm_FormClosing);
        this.Controls.SetChildIndex(this._controlLabelText, 0);
        this.Controls.SetChildIndex(this.lookUpEdit1, 0);
        this.Controls.SetChildIndex(this.btnOk, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.Controls.SetChildIndex(this.SourceDocLabel, 0);
        this.Controls.SetChildIndex(this.groupControl1, 0);
        ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_checkWycofajSkutekMag.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditP.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditP.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditZ.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEditZ.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DocumentTypeLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPlatn.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customRadioGroup1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditUwagi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_checkDodajNrZrodlowy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.warehouseLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditOpisPoz.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbFlagi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._controlLabelText.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbTerminKredytu.Properties)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #endregion

    /// <summary>
    /// Przekazuje obiekt parametrów dokumentu stworzonego, z wywołania okna
    /// </summary>
    /// <returns></returns>
    public ParamGetDok GetDocumentParams() { return m_param; }

    /// <summary>
    /// Registers the rules that dxValidationProvider1.Validate checks in FormClosing; the
    /// contractor rule is added only when IsKh is set, because only then is lookUpEdit1 shown.
    /// </summary>
    private void SetValidacja()
    {
        // walidacja kontrahenta
        if (m_param.IsKh)
            this.dxValidationProvider1.SetValidationRule(lookUpEdit1, new Pelmeto.VrNieZeroEditValue("Musisz wybrać kontrahenta"));
        // walidacja typu dokumentu
        this.dxValidationProvider1.SetValidationRule(DocumentTypeLookUp, new Pelmeto.VrNieUjemnyIndeks("Musisz wybrać typ dokumentu"));
        this.dxValidationProvider1.SetValidationRule(warehouseLookUp, new Pelmeto.VrNieUjemnyIndeks("Musisz wybrać magazyn"));
        this.dxValidationProvider1.SetValidationRule(categoryLookUp, new Pelmeto.VrNieUjemnyIndeks("Musisz wybrać kategorię"));
    }

    private void DocumentParamsForm_Load(object sender, EventArgs e)
    {
        SetValidacja();
        var imageListFlagi = DocumentUtils.Listy.ImageListFlagi();
        this.cmbFlagi.Properties.SmallImages = imageListFlagi;

        // The binding is added before ustawIdDokZrodl fills the lookup, so its row list is loaded
        // for the IdDokZrodlowy value already held in m_param.
        lookUpEdit1.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.IdDokZrodlowy));
        ustawIdDokZrodl(m_param.IdDokZrodlowy);
        ImportSql.FillDocumentTypes(DocumentTypeLookUp, 0);

        if (!m_param.IsPlik)
        {
            // Outside file mode, a "same as source" entry is added ahead of the enum loop below,
            // which skips JakZrodlo, so that entry appears once, at the top.
            cmbFormaPlatn.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.Get(ParamGetDok.FormaPlatn.JakZrodlo), ParamGetDok.FormaPlatn.JakZrodlo, -1));
            cmbTerminKredytu.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.Get(ParamGetDok.TerminKredytu.JakZrodlo), ParamGetDok.TerminKredytu.JakZrodlo, -1));
        }
        foreach (ParamGetDok.FormaPlatn item in Enum.GetValues(typeof(ParamGetDok.FormaPlatn)))
        {
            if (item != ParamGetDok.FormaPlatn.JakZrodlo)
                cmbFormaPlatn.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.Get(item), item, -1));
        }
        cmbFormaPlatn.EditValue = ParamGetDok.FormaPlatn.Gotowka;

        foreach (ParamGetDok.TerminKredytu item in Enum.GetValues(typeof(ParamGetDok.TerminKredytu)))
        {
            if (item != ParamGetDok.TerminKredytu.JakZrodlo)
                cmbTerminKredytu.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.Get(item), item, -1));
        }
        cmbTerminKredytu.EditValue = ParamGetDok.TerminKredytu.Data;

        var table = DocumentUtils.Listy.MagazynyToDataTable(false);
        // The source-matching warehouse row exists only outside file mode; in file mode the list
        // holds only real warehouses.
        if (!m_param.IsPlik)
            DevU.TableAddFirstRow(table, ParamGetDok.GetNazwaMag(ParamGetDok.JakZrodlo), ParamGetDok.JakZrodlo);
        DevU.TableToLookUp(table, warehouseLookUp, string.Empty, 0);

        var table2 = DocumentUtils.Listy.KategorieToDataTable(DocumentUtils.eTypKategorii.kategoria);
        // Categories always get a "none" row; outside file mode a source-matching row is also
        // added.
        DevU.TableAddFirstRow(table2, ParamGetDok.GetNazwaKat(ParamGetDok.Brak), ParamGetDok.Brak);
        if (!m_param.IsPlik)
            DevU.TableAddFirstRow(table2, ParamGetDok.GetNazwaKat(ParamGetDok.JakZrodlo), ParamGetDok.JakZrodlo);
        DevU.TableToLookUp(table2, categoryLookUp, string.Empty, 0);

        this.DocumentTypeLookUp.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.TypDok));
        this.categoryLookUp.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.IdKat));
        this.warehouseLookUp.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.IdMag));
        // A negative ItemIndex means the bound IdKat or IdMag matched no row, so the first row is
        // selected instead of leaving the lookup empty.
        if (categoryLookUp.ItemIndex < 0) categoryLookUp.ItemIndex = 0;
        if (warehouseLookUp.ItemIndex < 0) warehouseLookUp.ItemIndex = 0;
        // Binding is done, so flag rebuilding is switched on; UstawFlagi(false) keeps the IdFlagi
        // already in m_param instead of resetting it.
        m_ladown = false;
        UstawFlagi(false);
        // If the stored flag is not among the rebuilt items, the first item is selected.
        if (cmbFlagi.SelectedIndex < 0) this.cmbFlagi.SelectedIndex = 0;
        this.textEditOpisPoz.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.OpisPoz));
        this.textEditUwagi.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.Uwagi));
        this.m_radioGroup1.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.OpisPozMiejsce));
        this.customRadioGroup1.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.UwagiMiejsce));
        this.m_checkDodajNrZrodlowy.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.DodajNrZrodlowy));
        this.m_checkWycofajSkutekMag.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.WycofajSkutekMag));
        this.dateEditZ.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.DataWystaw));
        this.dateEditP.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.Data2));
        this.dateEdit1.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.Data3));
        this.cmbFormaPlatn.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.FormaPlatnosci));
        this.cmbTerminKredytu.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.TerminKredytuKup));

        // In file mode the remarks placement, the print choice and the payment date checkbox are
        // hidden.
        if (m_param.IsPlik)
        {
            m_radioGroup1.Visible = false;
            customRadioGroup1.Visible = false;
            m_checkDodajNrZrodlowy.Visible = false;
        }
    }

    private void DocumentParamsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Validation and saving happen only for OK; Cancel or the close box closes without
            // either.
            if (DialogResult == DialogResult.OK)
            {
                e.Cancel = !dxValidationProvider1.Validate();
                if (!e.Cancel)
                {
                    // A false result from SaveToDatabase keeps the dialog open, so the caller
                    // never gets an OK result with unsaved parameters.
                    e.Cancel = !m_param.SaveToDatabase();
                }
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            // Any exception is reported and the close is cancelled, so the user stays in the
            // dialog.
            e.Cancel = true;
        }
    }

    private void LookUpEdit1_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            // The tooltip picks out the "Wybór" glyph button; the Delete button has an empty
            // tooltip and is not handled here.
            if (e.Button.ToolTip == "Wybór")
            {
                using (var okno = new ItemPickerForm())
                {
                    if (okno.ShowDialog() == DialogResult.OK)
                    {
                        // Reloads lookUpEdit1 with the picked document, which fires
                        // LookUpEdit1_EditValueChanged.
                        ustawIdDokZrodl(okno.SelectedId());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    void ustawIdDokZrodl(int idDok)
    {
        // Returns at most one row: the document's id, date and type plus the payer's name; the
        // left join keeps a document that has no payer, with a null name. idDok is an int, so it
        // is inserted into the text as a number.
        var command =
   @"select top 1 dok." + DocumentUtils.DocumentColumn.ID + @", dok." + DocumentUtils.DocumentColumn.Data + @", dok." + DocumentUtils.DocumentColumn.Typ + @", kh.adr_Nazwa " + DocumentUtils.QueryField.KhSkrot + @" from dok__Dokument dok
left join kh_Karta kh on kh.kh_Id = dok.dok_PlatnikId
where dok." + DocumentUtils.DocumentColumn.ID + @" = " + idDok;
        var source = MsSqlU.ExeComToDataTable(command);
        // The lookup's list is just this one row, so it can show only the chosen document.
        DevU.TableToLookUp(source, lookUpEdit1, string.Empty, idDok);
        lookUpEdit1.Visible = m_param.IsKh;
    }

    private void DocumentTypeLookUp_EditValueChanged(object sender, EventArgs e)
    {
        UstawFlagi(true);
        // A null EditValue, with no type chosen, is treated as type 0.
        var type = (DocumentUtils.DocumentType)(this.DocumentTypeLookUp.EditValue ?? 0);
        Date2Label.Text = ParamGetDok.GenNazwaData2((int)type);
        // GenNazwaData2 returns an empty caption for types that have no second date, and that
        // hides both the date editor and its label.
        dateEditP.Visible = Date2Label.Text.Length > 0;
        Date2Label.Visible = dateEditP.Visible;
        // The withdraw-warehouse-effect option is shown only for the sprzZ type.
        m_checkWycofajSkutekMag.Visible = type == DocumentUtils.DocumentType.sprzZ;
    }

    private void LookUpEdit1_EditValueChanged(object sender, EventArgs e)
    {
        if (m_param.IsKh)
        {
            var det = lookUpEdit1.GetSelectedDataRow() as DataRowView;
            if (det != null)
            {
                // The chosen document's type is stored so UstawFlagi can tell whether the new
                // document's type matches the source.
                m_param.TypDokZrodlowy = (int) det.Row[DocumentUtils.DocumentColumn.Typ.ToString()];
            }
            else m_param.TypDokZrodlowy = 0;
        }
        UstawFlagi(true);
    }

    /// <summary>
    /// Przygotowuje listę flag dokumentu
    /// </summary>
    /// <param name="ustawWartosc">true - ustawia aktualną wartość flagi</param>
    private void UstawFlagi(bool ustawWartosc)
    {
        // Returns while Load is still binding; see m_ladown.
        if (m_ladown) return;
        // The binding is removed before the items are cleared and is restored only after the new
        // list is built, so the emptied combo never writes into IdFlagi.
        this.cmbFlagi.DataBindings.Clear();
        this.cmbFlagi.Properties.Items.Clear();
        if (this.DocumentTypeLookUp.EditValue is int)
        {
            // The "same as source" flag is offered only when the selected type equals
            // TypDokZrodlowy; for example, type 5 with a source of type 5 shows it, and a source
            // of type 0 does not.
            if ((int)DocumentTypeLookUp.EditValue == m_param.TypDokZrodlowy)
                this.cmbFlagi.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.GetNazwaFlagi(ParamGetDok.JakZrodlo, 0), ParamGetDok.JakZrodlo, -1));
            this.cmbFlagi.Properties.Items.Add(new ImageComboBoxItem(ParamGetDok.GetNazwaFlagi(ParamGetDok.Brak, 0), ParamGetDok.Brak, -1));
            var table =
            DocumentUtils.Listy.FlagiToDataTable((int)DocumentUtils.GetGrupaFlagByTypDok((DocumentUtils.DocumentType)this.DocumentTypeLookUp.EditValue));
            foreach (DataRow dr in table.Rows)
            {
                // The Synchr column is shifted down by one to give the image index: Synchr 1 uses
                // image 0 of the flag image list, and Synchr 0 gives -1.
                this.cmbFlagi.Properties.Items.Add(new ImageComboBoxItem((string)dr[DocumentUtils.flg.Nazwa.ToString()], (int)dr[DocumentUtils.flg.IdFlagi.ToString()], (int)dr[DocumentUtils.flg.Synchr.ToString()] - 1));
            }
        }
        else
        {
            // With no integer type selected, the list holds a single item whose value is 0.
            this.cmbFlagi.Properties.Items.Add(new ImageComboBoxItem("dodaj napis od siebie", 0, -1));
        }
        if (ustawWartosc)
            m_param.IdFlagi = (int)((ImageComboBoxItem)this.cmbFlagi.Properties.Items[0]).Value;
        this.cmbFlagi.DataBindings.Add("EditValue", m_param, Pelmeto.Utils.PropertyNames.PropertyName<ParamGetDok>.Get(x => x.IdFlagi));
    }

    private void CmbFormaPlatn_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A null selection is read as enum value 0.
        var tf = (ParamGetDok.FormaPlatn)(this.cmbFormaPlatn.EditValue ?? 0);
        // The credit term combo and its label appear only for merchant credit or "same as source".
        if (tf == ParamGetDok.FormaPlatn.KredytKupiecki || tf == ParamGetDok.FormaPlatn.JakZrodlo)
        {
            this.cmbTerminKredytu.Visible = true;
            this.CreditTermLabel.Visible = true;
        }
        else
        {
            this.cmbTerminKredytu.Visible = false;
            this.CreditTermLabel.Visible = false;
        }
    }

    private void CmbTerminKredytu_SelectedIndexChanged(object sender, EventArgs e)
    {
        var tf = (ParamGetDok.TerminKredytu)(this.cmbTerminKredytu.EditValue ?? 0);
        if (tf == ParamGetDok.TerminKredytu.Data)
        {
            this.dateEdit1.Visible = true;
        }
        else
        {
            // Hiding the payment date editor also resets it to today's date.
            this.dateEdit1.DateTime = DateTime.Today;
            this.dateEdit1.Visible = false;
        }
    }
}
