/*
 * Runs each job of the program through its real windows and classes. It checks the main window's
 * grids, the template editor, the document-parameter dialog and the rows it saves, that dialog's
 * visibility rules, grid validation against the contractor and product tables, and the options
 * file. Each test seeds its rows through the base class's Wstaw and Usun with its own ids (9101,
 * 9201, 9202, 9401). It then only looks for those rows among whatever the database already holds.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

/// <summary>
/// One test a job, through the program's own classes as the program joins them.
/// </summary>
public class JobsTest : Pomoc
{
    [Fact]
    public void MainWindowListsTemplatesDocumentsAndContractors()
    {
        Wstaw("Zzzqa_Fak_SzablImp", "Id", "Id", 9101, "Name", "Szablon 9101", "SiFirstRow", 2);
        Wstaw("kh_Karta", "kh_Id", "kh_Id", 9101, "adr_Symbol", "KH9101", "adr_Nazwa", "Kontrahent 9101");
        // The payer id 9101 points at the contractor seeded above, which is why the documents grid
        // is expected to show that contractor's name as KhSkrot.
        Wstaw("dok__Dokument", "ID", "ID", 9101, "Typ", 3, "NumerPelny", "ZK 9101", "Data", DateTime.Today, "dok_PlatnikId", 9101);
        using (MainForm okno = new MainForm())
        {
            okno.Show();
            // The grids' DataSource tables are read only after Show has loaded the window.
            DataTable szablony = (DataTable)Pole<GridPodstawowy>(okno, "gridSzablony").DataSource;
            DataTable dokumenty = (DataTable)Pole<GridPodstawowy>(okno, "gridDokumenty").DataSource;
            DataTable kontrahenci = (DataTable)Pole<GridPodstawowy>(okno, "gridKontrahenci").DataSource;
            Assert.Contains(szablony.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Szablon 9101");
            Assert.Contains(dokumenty.Rows.Cast<DataRow>(), r => (string)r["NumerPelny"] == "ZK 9101" && (string)r["KhSkrot"] == "Kontrahent 9101");
            // The symbol column's name comes from DocumentUtils.Get, not from a literal.
            Assert.Contains(kontrahenci.Rows.Cast<DataRow>(), r => (string)r[DocumentUtils.Get(DocumentUtils.adr.Symbol)] == "KH9101");
        }
    }

    [Fact]
    public void TemplateEditorListsEveryInvoiceFieldForANewTemplate()
    {
        using (RecordEditForm okno = new RecordEditForm(EditMode.Insert, 0))
        {
            okno.Show();
            DataTable pozycje = (DataTable)Pole<GridPodstawowy>(okno, "grid1").DataSource;
            // Every eImpFaktura value but 0 must appear once as SiiIdPola, sorting makes the check
            // order-free, and Id 0 on each row shows nothing is saved yet.
            int[] pola = Enum.GetValues(typeof(eImpFaktura)).Cast<int>().Where(p => p != 0).ToArray();
            Assert.Equal(pola, pozycje.Rows.Cast<DataRow>().Select(r => (int)r["SiiIdPola"]).OrderBy(p => p));
            Assert.All(pozycje.Rows.Cast<DataRow>(), r => Assert.Equal(0, r["Id"]));
        }
    }

    [Fact]
    public void DocumentParamsSavedOnOkAreReadBack()
    {
        const int uzytkownik = 9201;
        // Clearing the user's rows first makes the count of 2 below exact.
        Usun("Zzzqa_Fak_ParamGenDok", "UserId", uzytkownik);
        Wstaw("sl_Magazyn", "mag_Id", "mag_Id", 9201, "mag_Symbol", "T92", "mag_Nazwa", "Magazyn 9201", "mag_Glowny", false);
        Wstaw("sl_Kategoria", "kat_Id", "kat_Id", 9201, "kat_Nazwa", "Kategoria 9201", "kat_Typ", 0);
        // The flag is in the ZK group, matching the document type the dialog is given.
        Wstaw("fl__Flagi", "IdFlagi", "IdFlagi", 9201, "Nazwa", "Flaga 9201", "Synchr", 1, "IdGrupy", (int)DocumentUtils.DocumentType.ZK);
        // The rows counted below are read under this user id, so the dialog is expected to take
        // its user from here.
        LicenseReport.defaultValue = uzytkownik;
        // The user's row for documents for contractors, which saving the import's row must leave.
        new ParamGetDok(uzytkownik, true, false);
        using (DocumentParamsForm okno = new DocumentParamsForm(false, true, 0))
        using (Timer zapas = new Timer { Interval = 3000 })
        {
            // The first open for the user and flags makes the user's default row beside that one.
            Assert.Equal(2, MsSqlU.ExeComToInt("select count(*) from Zzzqa_Fak_ParamGenDok where UserId = @p0", uzytkownik));
            // Should OK not close it, the dialog is cancelled rather than left open.
            zapas.Tick += (s, e) => okno.DialogResult = DialogResult.Cancel;
            // Values are set once the modal dialog is shown, since ShowDialog blocks the test
            // until the dialog closes.
            okno.Shown += (s, e) =>
            {
                okno.DocumentTypeLookUp.EditValue = (int)DocumentUtils.DocumentType.ZK;
                okno.warehouseLookUp.EditValue = 9201;
                okno.categoryLookUp.EditValue = 9201;
                Pole<ImageComboBoxEdit>(okno, "cmbFlagi").EditValue = 9201;
                Pole<ImageComboBoxEdit>(okno, "cmbFormaPlatn").EditValue = ParamGetDok.FormaPlatn.KredytKupiecki;
                // The apostrophe and backslash check that the text comes back unchanged through
                // SQL.
                Pole<TextEdit>(okno, "textEditUwagi").EditValue = @"Uwagi O'Brien \ test";
                okno.AcceptButton.PerformClick();
                zapas.Start();
            };
            // OK shows the accept button closed the dialog before the three-second timer could
            // cancel it.
            Assert.Equal(DialogResult.OK, okno.ShowDialog());
        }
        // The contractor row made before the dialog is still the user's only IsKh row after
        // saving.
        Assert.Equal(1, MsSqlU.ExeComToInt("select count(*) from Zzzqa_Fak_ParamGenDok where UserId = @p0 and IsKh = @p1", uzytkownik, true));
        // Reading with the other pair of flags gives back the row the dialog saved.
        ParamGetDok param = new ParamGetDok(uzytkownik, false, true);
        Assert.Equal((int)DocumentUtils.DocumentType.ZK, param.TypDok);
        Assert.Equal(9201, param.IdMag);
        Assert.Equal(9201, param.IdKat);
        Assert.Equal(9201, param.IdFlagi);
        Assert.Equal(ParamGetDok.FormaPlatn.KredytKupiecki, param.FormaPlatnosci);
        Assert.Equal(@"Uwagi O'Brien \ test", param.Uwagi);
    }

    [Fact]
    public void ClearedTypePaymentFormAndCreditTermHideWhatDependsOnThem()
    {
        LicenseReport.defaultValue = 9202;
        Usun("Zzzqa_Fak_ParamGenDok", "UserId", 9202);
        using (DocumentParamsForm okno = new DocumentParamsForm(false, true, 0))
        {
            okno.Show();
            ImageComboBoxEdit formaPlatn = Pole<ImageComboBoxEdit>(okno, "cmbFormaPlatn");
            ImageComboBoxEdit terminKredytu = Pole<ImageComboBoxEdit>(okno, "cmbTerminKredytu");
            // With the type, payment form and credit term set, the term combo and both date edits
            // show, and clearing all three must hide them again.
            okno.DocumentTypeLookUp.EditValue = (int)DocumentUtils.DocumentType.sprzZ;
            formaPlatn.EditValue = ParamGetDok.FormaPlatn.KredytKupiecki;
            terminKredytu.EditValue = ParamGetDok.TerminKredytu.Data;
            Assert.True(Pole<DateEdit>(okno, "dateEditP").Visible && terminKredytu.Visible && Pole<DateEdit>(okno, "dateEdit1").Visible);
            okno.DocumentTypeLookUp.EditValue = null;
            formaPlatn.EditValue = null;
            terminKredytu.EditValue = null;
            Assert.False(Pole<DateEdit>(okno, "dateEditP").Visible || terminKredytu.Visible || Pole<DateEdit>(okno, "dateEdit1").Visible);
        }
    }

    [Fact]
    public void ValidationMarksUnknownContractorAndProductSymbols()
    {
        Wstaw("kh__Kontrahent", "kh_Id", "kh_Id", 9401, "kh_Symbol", "KH9401", "kh_TerminPlatnosci", 0);
        Wstaw("tw__Towar", "tw_Id", "tw_Id", 9401, "tw_Symbol", "TW9401", "tw_Nazwa", "Towar 9401");
        DataTable wiersze = new DataTable();
        // Each column's AutoIncrementSeed carries the eImpFaktura field it holds, which tells
        // validation which column is the contractor symbol and which the product symbol.
        wiersze.Columns.Add("kh", typeof(string)).AutoIncrementSeed = (int)eImpFaktura.SymbolKh;
        wiersze.Columns.Add("tw", typeof(string)).AutoIncrementSeed = (int)eImpFaktura.SymbolTw1;
        DataRow znane = wiersze.Rows.Add("KH9401", "TW9401");
        // A row with a blank product symbol is expected to pass, so only non-empty unknown symbols
        // get marked.
        DataRow bezTowaru = wiersze.Rows.Add("KH9401", string.Empty);
        DataRow nieznane = wiersze.Rows.Add("BRAK9401", "BRAK9401");
        GridPodstawowy grid = new GridPodstawowy { DataSource = wiersze };

        // One bad row makes the whole table fail, while the good rows stay unmarked.
        Assert.False(ImportValidator.ValidateGridTable(grid));
        Assert.False(znane.HasErrors);
        Assert.False(bezTowaru.HasErrors);
        Assert.NotEqual(string.Empty, nieznane.GetColumnError("kh"));
        Assert.NotEqual(string.Empty, nieznane.GetColumnError("tw"));
        // With the unknown row removed, the same table passes.
        wiersze.Rows.Remove(nieznane);
        Assert.True(ImportValidator.ValidateGridTable(grid));
    }

    [Fact]
    public void OptionsFileIsMadeOnFirstRunAndKeepsTheUser()
    {
        string plik = Opcje.NazwaPliku();
        // Deleting the file first makes LoadFromFile take the first-run path: user 0 and a newly
        // written file.
        File.Delete(plik);
        Assert.Equal(0, Opcje.LoadFromFile().IdUzytkownika);
        Assert.True(File.Exists(plik));
        new Opcje { IdUzytkownika = 42 }.SaveToFile();
        Assert.Equal(42, Opcje.LoadFromFile().IdUzytkownika);
        // The file is deleted again so later runs start from the same state.
        File.Delete(plik);
    }
}
