/*
 * Builds a window with four tabbed grids (templates, imported rows, documents, contractors) and a
 * row of buttons, most of which run one job on the rows selected in those grids. The template,
 * document and contractor grids are loaded by selecting the whole table named by their module
 * code, while the imported-rows grid starts empty and is filled only by an import. Document jobs
 * go through Uruchom, which hands their inputs to a WorkerPasek and then reloads the documents
 * grid. An exception from any button is shown as a message instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// The main window: the lists the program works on, and a button for each job.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// gridPliki holds the rows of the latest import, and DokumentyZImportu passes its DataSource
    /// on as it is.
    /// </summary>
    private readonly GridPodstawowy gridSzablony = new GridPodstawowy();
    private readonly GridPodstawowy gridPliki = new GridPodstawowy();
    private readonly GridPodstawowy gridDokumenty = new GridPodstawowy();
    private readonly GridPodstawowy gridKontrahenci = new GridPodstawowy();

    public MainForm()
    {
        Text = Application.ProductName;
        ClientSize = new Size(900, 560);
        TabControl zakladki = new TabControl { Dock = DockStyle.Fill };
        Dodaj(zakladki, gridSzablony, ModuleCode.Zzzqa_Fak_SzablImp);
        Dodaj(zakladki, gridPliki, ModuleCode.Zest_Pliki);
        Dodaj(zakladki, gridDokumenty, ModuleCode.Zest_Dokumenty);
        Dodaj(zakladki, gridKontrahenci, ModuleCode.Zest_Kontrahenci);
        FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        // Insert passes template id 0, while Update and Copy pass the id of the first selected
        // template, which is 0 when none is selected.
        Przycisk(przyciski, "Nowy szablon", () => EdytujSzablon(EditMode.Insert));
        Przycisk(przyciski, "Popraw szablon", () => EdytujSzablon(EditMode.Update));
        Przycisk(przyciski, "Kopiuj szablon", () => EdytujSzablon(EditMode.Copy));
        Przycisk(przyciski, "Importuj pliki", ImportujPliki);
        Przycisk(przyciski, "Dokumenty z importu", DokumentyZImportu);
        Przycisk(przyciski, "Kopiuj dokumenty", KopiujDokumenty);
        Przycisk(przyciski, "Dokument dla kontrahentów", DokumentDlaKontrahentow);
        Przycisk(przyciski, "O programie", () => new AboutForm().ShowDialog(this));
        Controls.Add(zakladki);
        Controls.Add(przyciski);
        // Starts as an empty table, so before any import DokumentyZImportu receives a table with
        // no rows.
        gridPliki.DataSource = new DataTable();
        Odswiez(gridSzablony, ModuleCode.Zzzqa_Fak_SzablImp);
        Odswiez(gridDokumenty, ModuleCode.Zest_Dokumenty);
        Odswiez(gridKontrahenci, ModuleCode.Zest_Kontrahenci);
    }

    private static void Dodaj(TabControl zakladki, GridPodstawowy grid, ModuleCode kod)
    {
        TabPage strona = new TabPage(Ln.NazwaModulu(kod));
        grid.Dock = DockStyle.Fill;
        ((GridView)grid.MainView).OptionsSelection.MultiSelect = true;
        strona.Controls.Add(grid);
        zakladki.TabPages.Add(strona);
    }

    /// <summary>
    /// A button whose errors are shown, not thrown.
    /// </summary>
    private static void Przycisk(FlowLayoutPanel panel, string tekst, Action akcja)
    {
        Button przycisk = new Button { Text = tekst, AutoSize = true };
        przycisk.Click += (s, e) =>
        {
            try
            {
                // Catching here keeps a failing job from escaping the click handler; only the
                // exception's message is shown.
                akcja();
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        };
        panel.Controls.Add(przycisk);
    }

    private static void Odswiez(GridPodstawowy grid, ModuleCode kod)
    {
        // The module code's enum name is put straight into the SQL as the name of the source to
        // select from.
        grid.DataSource = MsSqlU.ExeComToDataTable("select * from " + kod);
    }

    /// <summary>
    /// The grid's selected rows, or its focused row when none is selected.
    /// </summary>
    private static DataRow[] Zaznaczone(GridPodstawowy grid)
    {
        GridView view = (GridView)grid.MainView;
        // Each selected row handle is turned back into the DataRow behind it; with nothing
        // selected the result is an empty array, which the document jobs take as nothing to do.
        return view.GetSelectedRows().Select(h => ((DataRowView)view.GetRow(h)).Row).ToArray();
    }

    private int IdSzablonu()
    {
        DataRow szablon = Zaznaczone(gridSzablony).FirstOrDefault();
        return szablon == null ? 0 : (int)szablon[LabelResources.SheetSettingKey.Id.ToString()];
    }

    private void EdytujSzablon(EditMode tryb)
    {
        // The templates grid is reloaded only when the editor closes with OK, so a cancelled edit
        // leaves the list as it was.
        if (new RecordEditForm(tryb, tryb == EditMode.Insert ? 0 : IdSzablonu()).ShowDialog(this) == DialogResult.OK)
        {
            Odswiez(gridSzablony, ModuleCode.Zzzqa_Fak_SzablImp);
        }
    }

    /// <summary>
    /// Reads the chosen files through the selected template (0 when none is selected) into the imported rows, then marks
    /// the rows' unknown contractors and products.
    /// </summary>
    private void ImportujPliki()
    {
        int id = IdSzablonu();
        using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = "Excel|*.xlsx;*.xls" })
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            List<ColumnMapping> mapowania = new List<ColumnMapping>();
            DataTable wiersze = new DataTable();
            // The mapping list and the row table are filled for the template id before any file is
            // read; the grid and the import job then share that one table instance.
            ImportValidator.LoadImportMappings(id, mapowania, wiersze);
            gridPliki.DataSource = wiersze;
            // The objects go into ListaObiektow in this order: rows, mappings, template id, file
            // names, grid.
            Uruchom(DocumentBatchActions.ImportExcelFiles, wiersze, mapowania, id, dialog.FileNames, gridPliki);
            // Validation runs on the grid's table after Uruchom has returned.
            ImportValidator.ValidateGridTable(gridPliki);
        }
    }

    private void DokumentyZImportu()
    {
        // kontr is false and plik is true; the job receives the whole imported-rows table, not a
        // selection.
        ParamGetDok param = Parametry(false, true, 0);
        if (param != null)
        {
            Uruchom(DocumentBatchActions.BuildDocumentReport, gridPliki.DataSource, param);
        }
    }

    private void KopiujDokumenty()
    {
        DataRow[] dokumenty = Zaznaczone(gridDokumenty);
        if (dokumenty.Length == 0)
        {
            return;
        }
        // Only the first selected row's Typ is passed as typDokKor, whatever the other selected
        // rows hold.
        ParamGetDok param = Parametry(false, false, (int)dokumenty[0][DocumentUtils.DocumentColumn.Typ.ToString()]);
        if (param != null)
        {
            Uruchom(DocumentBatchActions.CreateLinkedDocuments, dokumenty, param);
        }
    }

    private void DokumentDlaKontrahentow()
    {
        DataRow[] kontrahenci = Zaznaczone(gridKontrahenci);
        if (kontrahenci.Length == 0)
        {
            return;
        }
        // This is the same job as KopiujDokumenty, but it receives contractor rows, with kontr set
        // to true and typDokKor set to 0.
        ParamGetDok param = Parametry(true, false, 0);
        if (param != null)
        {
            Uruchom(DocumentBatchActions.CreateLinkedDocuments, kontrahenci, param);
        }
    }

    /// <summary>
    /// The document parameters the user confirmed, or null when the dialog was cancelled.
    /// </summary>
    private ParamGetDok Parametry(bool kontr, bool plik, int typDokKor)
    {
        using (DocumentParamsForm okno = new DocumentParamsForm(kontr, plik, typDokKor))
        {
            // The parameters are read before the using block disposes the form; a cancelled dialog
            // gives null, which each caller checks.
            return okno.ShowDialog(this) == DialogResult.OK ? okno.GetDocumentParams() : null;
        }
    }

    private void Uruchom(DoWorkEventHandler praca, params object[] dane)
    {
        WorkerPasek worker = new WorkerPasek();
        // The data objects keep the order given, so a handler finds them in ListaObiektow at fixed
        // positions.
        worker.ListaObiektow.AddRange(dane);
        worker.DoWork += praca;
        worker.Uruchom(this);
        // The documents grid is reloaded after every job, the import included, whether or not the
        // job made documents.
        Odswiez(gridDokumenty, ModuleCode.Zest_Dokumenty);
    }
}
