/*
 * Runs three batch jobs as handlers with the DoWork signature. Each takes its inputs from the
 * WorkerPasek sender's ListaObiektow list and reports progress through ReportProgress. Two jobs
 * create Subiekt documents: one builds a document from each row of an imported DataTable, and the
 * other copies a loaded source document for each selected row. Both share the same warehouse
 * switch-and-restore, save retry and flag steps, and store their log through LogiU.UtworzPlik at
 * the end. The third job reads Excel workbooks with ExcelDataReader and turns mapped sheet cells
 * into target table rows, handing rows and sheet choices to the grid's thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ExcelDataReader;
using InsERT;
using Pelmeto;
using Pelmeto.Utils;

internal sealed partial class DocumentBatchActions : SferaU
{
    /// <summary>
    /// Returns the shared subiekt field, calling ZalogojSubiekt with LicenseReport.defaultValue
    /// first when the field is null. When a connection exists, the settings row is read again. If
    /// its LicenseKey column is non-empty and SprawdzNipSubiekt returns false for LicenseTaxId, an
    /// error box is shown and null is returned. Each call repeats this query, and the batch loops
    /// below call this method several times per row. A null result makes the caller's next member
    /// access throw.
    /// </summary>
    public static Subiekt GetConnectedSubiekt()
    {
        if (subiekt == null)
        {
            ZalogojSubiekt(LicenseReport.defaultValue);
        }

        if (subiekt != null)
        {
            var sql =
                $@"{ResourceStrings.ResolveString(-1954525598)}{ModuleCode.Zzzqa_Fak_Ustawienia}{ResourceStrings.ResolveString(-1954525343)}{LabelResources.AppSettingKey.Id}{ResourceStrings.ResolveString(-1954526166)}";
            var drU = MsSqlU.ExeComToDataRow(sql);
            if (drU != null &&
                drU[LabelResources.AppSettingKey.LicenseKey.ToString()].ToString().Length > 0 &&
                SprawdzNipSubiekt(drU[LabelResources.AppSettingKey.LicenseTaxId.ToString()].ToString()) == false)
            {
                MsgU.ErrorStandart(ResourceStrings.ResolveString(-1954537576));
                return null;
            }
        }

        // Still null here when ZalogojSubiekt left the field unset.
        return subiekt;
    }

    /// <summary>
    /// Right-pads the label plus the resolved suffix with '.' to 28 characters, then appends the
    /// suffix again, so the values that follow line up in one column. For example, a 10-character
    /// label and its suffix are filled out with dots to 28 characters before the second suffix. A
    /// label that is 28 characters or longer together with its suffix gets no dots.
    /// </summary>
    public static string PadWithDots(string label)
    {
        return (label + ResourceStrings.ResolveString(-1954526145)).PadRight(28, '.') +
               ResourceStrings.ResolveString(-1954526145);
    }

    /// <summary>
    /// Creates and saves one Subiekt document for each row of the DataTable in ListaObiektow[0].
    /// The ParamGetDok in ListaObiektow[1] supplies the type, warehouse, category, flag, payment
    /// and dates. Each row finds its contractor by the SymbolKh column and its items in up to ten
    /// symbol, quantity and price column groups. A failing row is caught and logged, and the loop
    /// continues. The collected log goes to a file at the end.
    /// </summary>
    public static void BuildDocumentReport(object sender, DoWorkEventArgs e)
    {
        var worker = sender as WorkerPasek;
        // The caller must put the DataTable first and the ParamGetDok second. With any other order
        // the 'as' casts give null and the first use throws.
        var dt = worker!.ListaObiektow[0] as DataTable;
        var param = worker.ListaObiektow[1] as ParamGetDok;

        // Reads the same settings row as GetConnectedSubiekt. drU is used for the logging flag
        // here and for the last UtworzPlik argument.
        var sql =
            $@"{ResourceStrings.ResolveString(-1954525598)}{ModuleCode.Zzzqa_Fak_Ustawienia}{ResourceStrings.ResolveString(-1954525343)}{LabelResources.AppSettingKey.Id}{ResourceStrings.ResolveString(-1954526166)}";
        var drU = MsSqlU.ExeComToDataRow(sql);
        // logiAll is true when UsLogiTylkoBledy is false. Every row's header and result are then
        // logged; otherwise only failed rows get their header, written in the catch.
        var logiAll = (bool)drU[LabelResources.AppSettingKey.UsLogiTylkoBledy.ToString()] == false;

        // The log opens with a header, then one padded line per parameter, so the log records what
        // the run used.
        var sb = LogiU.Naglowek(ResourceStrings.ResolveString(-1954537692));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537714)));
        sb.AppendLine(DocumentUtils.Get((DocumentUtils.DocumentType)param!.TypDok));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537745)));
        sb.AppendLine(ParamGetDok.GetNazwaMag(param.IdMag));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537731)));
        sb.AppendLine(ParamGetDok.GetNazwaKat(param.IdKat));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537779)));
        sb.AppendLine(ParamGetDok.GetNazwaFlagi(param.IdFlagi, param.TypDok));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537775)));
        sb.AppendLine(ParamGetDok.Get(param.FormaPlatnosci));

        sb.AppendLine(PadWithDots(ResourceStrings.ResolveString(-1954537796)) + param.DataWystaw.ToShortDateString());

        // For types where GenNazwaData2 returns an empty label, the Data2 line is left out of the
        // log.
        var generatedName = ParamGetDok.GenNazwaData2(param.TypDok);
        if (generatedName.Length > 0)
        {
            sb.AppendLine(PadWithDots(generatedName) + param.Data2.ToShortDateString());
        }

        // The note text and its merge mode are logged only when a note was given. The same holds
        // for Uwagi below.
        if (param.OpisPoz.Length > 0)
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537835)));
            sb.AppendLine(param.OpisPoz);

            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537882)));
            sb.AppendLine(ParamGetDok.Get((ParamGetDok.NoteMergeMode)param.OpisPozMiejsce));
        }

        if (param.Uwagi.Length > 0)
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954514101)));
            sb.AppendLine(param.Uwagi);

            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537895)));
            sb.AppendLine(ParamGetDok.Get((ParamGetDok.NoteMergeMode)param.UwagiMiejsce));
        }

        sb.AppendLine();

        if (param.DodajNrZrodlowy)
        {
            sb.AppendLine(ResourceStrings.ResolveString(-1954512915));
        }

        // sprzZ with WycofajSkutekMag enables the draft fallback in the save retry below, so the
        // log notes it.
        if (param is { TypDok: (int)DocumentUtils.DocumentType.sprzZ, WycofajSkutekMag: true })
        {
            sb.AppendLine(ResourceStrings.ResolveString(-1954520072));
        }

        sb.AppendLine();
        sb.AppendLine();

        // iSuccess counts saved documents. iErrors counts rows that failed or were saved with an
        // item error. iSteps drives both the row number and the progress percent.
        var iSuccess = 0;
        var iErrors = 0;
        var iSteps = 0;
        var iCount = dt.Rows.Count;

        // Each row gets its own document, which the finally block closes whether the row saves or
        // fails.
        foreach (DataRow drInsert in dt.Rows)
        {
            // iSteps goes up twice per row, once here and once when the row finishes, so (iSteps +
            // 1) / 2 + 1 is the 1-based row number: row 1 gives 1/2+1 = 1, and row 2 starts with
            // iSteps 2, giving 3/2+1 = 2.
            var infoProc =
                $@"{ResourceStrings.ResolveString(-1954537968)}{(iSteps = iSteps + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iCount}{ResourceStrings.ResolveString(-1954537996)}{drInsert[ImportValidator.GetFakturaFieldName(eImpFaktura.SymbolKh)]}";

            // Declared outside the try so that the finally can close it when a later step throws.
            SuDokument dok = null;
            // The connection's current warehouse is saved here and restored after the row. The
            // catch never rethrows, so the restore runs for failed rows too. This line sits
            // outside the try, so a null from GetConnectedSubiekt here ends the whole run.
            var magId = GetConnectedSubiekt().MagazynId;
            try
            {
                if (logiAll)
                {
                    sb.AppendLine(LogiU.cPocz + infoProc);
                }

                // Progress is iSteps * 50 / iCount with two steps per row, so it ends at 100. With
                // 4 rows, row 1 starts at 1*50/4 = 12 and finishes at 2*50/4 = 25.
                worker.ReportProgress(iSteps * 50 / iCount, infoProc);

                // A symbol that is not found gives id 0, which fails the row before any document
                // is created. The (string) cast also fails the row when the cell holds DBNull or a
                // value that is not a string.
                var idKh = DocumentUtils.tab.GetIdKhBySymbol(
                    (string)drInsert[ImportValidator.GetFakturaFieldName(eImpFaktura.SymbolKh)]);
                if (idKh == 0)
                {
                    throw new Exception(ResourceStrings.ResolveString(-1954543471) +
                                        drInsert[ImportValidator.GetFakturaFieldName(eImpFaktura.SymbolKh)] +
                                        ResourceStrings.ResolveString(-1954526661));
                }

                // Set before Dodaj, so the document is added while param.IdMag is the connection's
                // current warehouse.
                GetConnectedSubiekt().MagazynId = param.IdMag;
                // Only PW, ZK and FSO create a document. PW and ZK take idKh as KontrahentId and
                // Data2 as their second date; FSO takes idKh as OdbiorcaId. For any other TypDok,
                // dok stays null and the next assignment throws, which fails the row.
                switch ((DocumentUtils.DocumentType)param.TypDok)
                {
                    case DocumentUtils.DocumentType.PW:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-2)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.KontrahentId = idKh;
                        dok.DataZakonczeniaDostawy = param.Data2;
                        break;

                    case DocumentUtils.DocumentType.ZK:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-8)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.KontrahentId = idKh;
                        dok.TerminRealizacji = param.Data2;
                        break;

                    case DocumentUtils.DocumentType.FSO:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-4)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.OdbiorcaId = idKh;
                        break;
                }

                // ReSharper disable once PossibleNullReferenceException
                dok!.DataWystawienia = param.DataWystaw;
                // WstawUwagi gets an empty base text because an imported row carries no note of
                // its own.
                dok.Uwagi = param.WstawUwagi(string.Empty);
                // ParamGetDok.Brak stores a null category. Any other value is used as the category
                // id.
                if (param.IdKat == ParamGetDok.Brak)
                {
                    dok.KategoriaId = null;
                }
                else
                {
                    dok.KategoriaId = param.IdKat;
                }

                // Set when at least one item of the row failed. The document is still saved
                // without that item's missing values.
                var itemError = false;
                // Item groups sit 10 enum values apart, from SymbolTw1 to SymbolTw10: +0 is the
                // item symbol, +1 the quantity, +2 the net price. A group whose symbol column is
                // missing or empty is skipped.
                var iColumn = (int)eImpFaktura.SymbolTw1;
                while (iColumn <= (int)eImpFaktura.SymbolTw10)
                {
                    if (dt.Columns.Contains(ImportValidator.GetFakturaFieldName((eImpFaktura)iColumn)))
                    {
                        // This (string) cast sits outside the item try, so a cell that is not a
                        // string fails the whole row, not just the item.
                        var symbTw = (string)drInsert[ImportValidator.GetFakturaFieldName((eImpFaktura)iColumn)];
                        if (symbTw.Length > 0)
                        {
                            try
                            {
                                // Looks up the item by symbol or name. A result of 0 means not
                                // found and is raised as an item error.
                                var idTw = DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa(symbTw);
                                if (idTw == 0)
                                {
                                    throw new Exception(ResourceStrings.ResolveString(-1954537985) + symbTw +
                                                        ResourceStrings.ResolveString(-1954526661));
                                }

                                var p = dok.Pozycje.Dodaj(idTw) as SuPozycja;
                                // The quantity defaults to 1 and stays 1 when the quantity column
                                // is absent or its value is not above 0. Both cases add a note to
                                // the log.
                                p!.IloscJm = 1;
                                if (dt.Columns.Contains(ImportValidator.GetFakturaFieldName((eImpFaktura)(iColumn + 1))))
                                {
                                    // The (decimal) unbox needs a boxed decimal. DBNull or any
                                    // other type throws and is caught as an item error. An error
                                    // after Dodaj leaves the already added item on the document.
                                    var ilo = (decimal)drInsert[ImportValidator.GetFakturaFieldName((eImpFaktura)(iColumn + 1))];
                                    if (ilo > 0)
                                    {
                                        p.IloscJm = ilo;
                                    }
                                    else
                                    {
                                        sb.AppendLine(
                                            $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538019)}{symbTw}{ResourceStrings.ResolveString(-1954538080)}");
                                    }
                                }
                                else
                                {
                                    sb.AppendLine(
                                        $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538019)}{symbTw}{ResourceStrings.ResolveString(-1954538159)}");
                                }

                                // The net price is set only when its column exists and holds a
                                // value above 0. Otherwise this code leaves the price alone and
                                // logs a note.
                                if (dt.Columns.Contains(ImportValidator.GetFakturaFieldName((eImpFaktura)(iColumn + 2))))
                                {
                                    var cenaNetto = (decimal)drInsert[ImportValidator.GetFakturaFieldName((eImpFaktura)(iColumn + 2))];
                                    if (cenaNetto > 0)
                                    {
                                        p.CenaNettoPrzedRabatem = cenaNetto;
                                    }
                                    else
                                    {
                                        sb.AppendLine(
                                            $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538019)}{symbTw}{ResourceStrings.ResolveString(-1954538252)}");
                                    }
                                }
                                else
                                {
                                    sb.AppendLine(
                                        $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538019)}{symbTw}{ResourceStrings.ResolveString(-1954538375)}");
                                }
                            }
                            catch (Exception ex)
                            {
                                // The failure is logged with the item symbol, and the loop moves
                                // on to the next column group. The row still goes on to be saved.
                                itemError = true;
                                sb.AppendLine(
                                    $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538019)}{symbTw}{ResourceStrings.ResolveString(-1954525518)}{ex.Message}");
                            }
                        }
                    }

                    iColumn = iColumn + 10;
                }

                // Runs after all items are added, so WartoscBrutto includes them. Cash and
                // transfer put the whole gross value on one payment, and KredytKupiecki also sets
                // the due date from Data3. Any other form sets no payment here.
                switch (param.FormaPlatnosci)
                {
                    case ParamGetDok.FormaPlatn.Gotowka:
                        dok.PlatnoscGotowkaKwota = dok.WartoscBrutto;
                        break;

                    case ParamGetDok.FormaPlatn.ZaplaconoPrzelewem:
                        dok.PlatnoscPrzelewKwota = dok.WartoscBrutto;
                        break;

                    case ParamGetDok.FormaPlatn.KredytKupiecki:
                        dok.PlatnoscKredytTermin = param.Data3;
                        dok.PlatnoscKredytKwota = dok.WartoscBrutto;
                        break;
                }

                try
                {
                    // A failed save is retried once. With WycofajSkutekMag, and an error message
                    // starting with the resolved prefix, the status is switched to
                    // gtaSubiektDokumentStatusBufor before the retry. Otherwise the retry runs on
                    // the unchanged document. A second failure reaches the row catch.
                    dok.Zapisz();
                }
                catch (Exception ex)
                {
                    if (param.WycofajSkutekMag)
                    {
                        if (ex.Message.StartsWith(ResourceStrings.ResolveString(-1954538508)))
                        {
                            dok.StatusDokumentu = SubiektDokumentStatusEnum.gtaSubiektDokumentStatusBufor;
                        }
                    }

                    dok.Zapisz();
                }

                // Identyfikator holds an int only after a successful save. Any other value fails
                // the row.
                if (dok.Identyfikator is int)
                {
                    if (logiAll)
                    {
                        sb.AppendLine(LogiU.cLista + ResourceStrings.ResolveString(-1954538550) + dok.NumerPelny);
                    }

                    // iSuccess is counted before the flag save. If that save throws, the catch
                    // also adds to iErrors, so the row then counts in both totals.
                    iSuccess++;
                    worker.ReportProgress(((iSteps = iSteps + 1) * 50) / iCount,
                        infoProc + Environment.NewLine + ResourceStrings.ResolveString(-1954538550) + dok.NumerPelny);

                    // The flag is set only after the document has an id and is stored by a third
                    // Zapisz. Brak clears the flag; any other id has its name looked up.
                    if (param.IdFlagi == ParamGetDok.Brak)
                    {
                        dok.FlagaNazwa = string.Empty;
                    }
                    else
                    {
                        dok.FlagaNazwa = DocumentUtils.tab.GetNazwaFlagiById(param.IdFlagi);
                    }

                    dok.Zapisz();
                }
                else
                {
                    throw new Exception(ResourceStrings.ResolveString(-1954538580));
                }

                // A saved document whose row had an item error is still counted in iErrors, the
                // same counter as failed rows.
                if (itemError)
                {
                    iErrors++;
                }
            }
            catch (Exception ex)
            {
                // When only errors are logged, the row header has not been written yet, so it goes
                // in here before the error text.
                if (logiAll == false)
                {
                    sb.AppendLine(LogiU.cPocz + infoProc);
                }

                sb.AppendLine(LogiU.cLista + MsgU.ErrorSfera(ex, false));

                // The catch takes the row's closing progress step in place of the success report.
                worker.ReportProgress(((iSteps = iSteps + 1) * 50) / iCount,
                    infoProc + Environment.NewLine + ResourceStrings.ResolveString(-1954518899));

                // iErrors counts rows that need attention, failed or partial. Any nonzero count
                // makes the last argument of UtworzPlik false, whatever the stored setting.
                iErrors++;
            }
            finally
            {
                // Zamknij runs for every created document, whether it was saved or not.
                if (dok != null)
                {
                    dok.Zamknij();
                    dok = null;
                }
            }

            GetConnectedSubiekt().MagazynId = magId;
        }

        sb.AppendLine();
        sb.AppendLine();

        // The totals are written only in IsKh mode.
        if (param.IsKh)
        {
            if (iSuccess > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954538635)}{iSuccess}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }

            if (iErrors > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954538715)}{iErrors}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }
        }

        // Writes the log through LogiU.UtworzPlik. UsLogiNieOtwPliku comes from the settings row
        // read at the start.
        LogiU.UtworzPlik(ResourceStrings.ResolveString(-1954538836), sb,
            iErrors <= 0 && (bool)drU[LabelResources.AppSettingKey.UsLogiNieOtwPliku.ToString()]);
    }

    /// <summary>
    /// Reads each workbook path in ListaObiektow[3] and picks the sheets to import. For every sheet
    /// row from the template's first row on, it builds a row of the DataTable in ListaObiektow[0]
    /// from the ColumnMapping list in ListaObiektow[1]. The template id in ListaObiektow[2] selects
    /// the template row. ListaObiektow[4] is the grid whose thread receives new rows and sheet
    /// choices. Errors are counted per row, per sheet and per file, and the log is written at the
    /// end.
    /// </summary>
    public static void ImportExcelFiles(object sender, DoWorkEventArgs e)
    {
        var context = new ImportContext();
        var worker = sender as WorkerPasek;
        var dtInsert = worker!.ListaObiektow[0] as DataTable;
        var mappings = (List<ColumnMapping>)worker.ListaObiektow[1];
        var id = (int)worker.ListaObiektow[2];
        var paths = (string[])worker.ListaObiektow[3];
        context.ProgressGrid = (GridPodstawowy)worker.ListaObiektow[4];

        var sql =
            $@"{ResourceStrings.ResolveString(-1954525598)}{ModuleCode.Zzzqa_Fak_SzablImp}{ResourceStrings.ResolveString(-1954525343)}{LabelResources.SheetSettingKey.Id}{ResourceStrings.ResolveString(-1954525321)}{id}";
        var drSzablon = MsSqlU.ExeComToDataRow(sql);
        // Sheet rows from firstrow up to the sheet's row count are read. Rows before it are
        // skipped.
        var firstrow = (int)drSzablon[LabelResources.SheetSettingKey.SiFirstRow.ToString()];

        // Each new row is handed to context.AddRow on the grid's thread through Invoke, not added
        // from this worker thread.
        Action<DataRow> addRow = context.AddRow;

        sql =
            $@"{ResourceStrings.ResolveString(-1954525598)}{ModuleCode.Zzzqa_Fak_Ustawienia}{ResourceStrings.ResolveString(-1954525343)}{LabelResources.AppSettingKey.Id}{ResourceStrings.ResolveString(-1954526166)}";
        var drU = MsSqlU.ExeComToDataRow(sql);

        // context.Log is the single log for all files and sheets, and is reachable from each
        // FileImportState through its Context.
        context.Log = LogiU.Naglowek(ResourceStrings.ResolveString(-1954538876));
        context.Log.AppendLine(ResourceStrings.ResolveString(-1954538910) +
                               drSzablon[LabelResources.SheetSettingKey.Name.ToString()]);
        var iFiles = 0;
        var iFilesErrors = 0;
        var iFilesCount = paths.Length;
        // The first Wus argument is 3 for file reports, 2 for sheet reports and 1 for row reports.
        var fileLevel = 3;
        var iRowsErrors = 0;
        var iAllRows = 0;
        // One ImportFileInfo is reused for every path. Only FilePath changes, and each file's
        // state points to it.
        var file = new ImportFileInfo();
        foreach (var path in paths)
        {
            file.FilePath = path;
            // iFiles uses the same two-steps-per-item counter as the document rows. The file
            // number is iFiles / 2 + 1 after the first step, and progress is iFiles * 50 /
            // iFilesCount.
            var infoFile =
                $@"{ResourceStrings.ResolveString(-1954538885)}{(iFiles = iFiles + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iFilesCount}{ResourceStrings.ResolveString(-1954537996)}{file.FilePath}";
            try
            {
                var state = new FileImportState();
                state.Target = file;
                state.Context = context;

                context.Log.AppendLine(LogiU.cPoczMain + infoFile);
                worker.ReportProgress(iFiles * 50 / iFilesCount, new Wus(fileLevel, infoFile));

                // A missing file fails only this file. The loop goes on with the next path.
                if (File.Exists(file.FilePath) == false)
                {
                    throw new Exception(ResourceStrings.ResolveString(-1954538929));
                }

                // Starts as an empty DataSet. A path ending in neither resolved suffix has no
                // tables and goes to the sheet choice with a count of 0.
                state.LoadedData = new DataSet();
                // The path's suffix picks the reader: one resolved suffix uses the OpenXml reader,
                // the other the binary reader. AsDataSet returns one DataTable per worksheet.
                if (file.FilePath.EndsWith(ResourceStrings.ResolveString(-1954538969)))
                {
                    using (var stream = File.Open(file.FilePath, FileMode.Open, FileAccess.Read))
                    using (var excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream))
                    {
                        state.LoadedData = excelReader.AsDataSet();
                    }
                }
                else if (file.FilePath.EndsWith(ResourceStrings.ResolveString(-1954538965)))
                {
                    using (var stream = File.Open(file.FilePath, FileMode.Open, FileAccess.Read))
                    using (var excelReader = ExcelReaderFactory.CreateBinaryReader(stream))
                    {
                        state.LoadedData = excelReader.AsDataSet();
                    }
                }

                state.Tables = new List<DataTable>();
                state.IsLoaded = true;

                // A single sheet is used directly. For any other count, state.TakeSheets runs on
                // the grid's thread to fill Tables and may clear IsLoaded, which skips the file.
                if (state.LoadedData.Tables.Count == 1)
                {
                    state.Tables.Add(state.LoadedData.Tables[0]);
                }
                else
                {
                    Action act = state.TakeSheets;
                    // Control.Invoke blocks this worker thread until TakeSheets finishes on the
                    // grid's thread, so Tables and IsLoaded are final when they are read below.
                    context.ProgressGrid.Invoke(act);
                }

                // When IsLoaded is false, the file is skipped without counting an error, and its
                // closing progress step still runs.
                if (state.IsLoaded)
                {
                    var iTables = 0;
                    var iTablesErrors = 0;
                    var iTablesCount = state.Tables.Count;
                    var tableLevel = 2;
                    foreach (var dtUser in state.Tables)
                    {
                        var infoTable =
                            $@"{ResourceStrings.ResolveString(-1954538948)}{(iTables = iTables + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iTablesCount}{ResourceStrings.ResolveString(-1954537996)}{dtUser.TableName}";
                        try
                        {
                            context.Log.AppendLine(LogiU.cPocz + infoTable);
                            worker.ReportProgress(iTables * 50 / iTablesCount, new Wus(tableLevel, infoTable));

                            var iAllUserRows = dtUser.Rows.Count;
                            var iUserRows = 0;
                            var iErrorUserRows = 0;
                            // iStart is the number of rows from firstrow to the last row,
                            // inclusive. For example, 10 rows with firstrow 2 give 10 + 1 - 2 = 9.
                            // After the check below it is at least 1, so the progress divisions by
                            // iStart have a nonzero divisor.
                            var iStart = iAllUserRows + 1 - firstrow;
                            // A sheet with fewer rows than firstrow fails as a whole.
                            if (iAllUserRows < firstrow)
                            {
                                throw new Exception(ResourceStrings.ResolveString(-1954538985));
                            }

                            // Every mapped column, Col1 and Col2 alike, must exist in the sheet;
                            // the check uses the largest of them, starting at 1.
                            var maxColumn = 1;
                            foreach (var mapping in mappings)
                            {
                                if (maxColumn < mapping.Col1)
                                {
                                    maxColumn = mapping.Col1;
                                }

                                if (maxColumn < mapping.Col2)
                                {
                                    maxColumn = mapping.Col2;
                                }
                            }

                            // For example, mappings that read columns 3 and 7 need at least 7
                            // columns. A 6-column sheet fails as a whole before any row is read.
                            if (dtUser.Columns.Count < maxColumn)
                            {
                                throw new Exception(ResourceStrings.ResolveString(-1954539148));
                            }

                            // rowNo runs from firstrow to iAllUserRows inclusive and is passed
                            // unchanged to GetMappedValue.
                            var rowNo = firstrow;
                            while (rowNo <= iAllUserRows)
                            {
                                var infoRow =
                                    $@"{ResourceStrings.ResolveString(-1954539319)}{(iUserRows = iUserRows + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iStart}{ResourceStrings.ResolveString(-1954539297)}{rowNo}";
                                try
                                {
                                    worker.ReportProgress(iUserRows * 50 / iStart, new Wus(1, infoRow));
                                    var drInsert = dtInsert.NewRow();

                                    // iUserRows is odd here: 1 for row 1, 3 for row 2. The check
                                    // is therefore true on rows 4, 11, 18 and every 7th row after,
                                    // where the worker gives up its thread for at least 1 ms.
                                    if (iUserRows % 7 == 0)
                                    {
                                        Thread.Sleep(1);
                                    }

                                    foreach (var mapping in mappings)
                                    {
                                        // Each mapping fills one target column. A row whose
                                        // mapping throws is never handed to the grid.
                                        drInsert[mapping.Column] = ImportValidator.GetMappedValue(mapping, dtUser, rowNo);
                                    }

                                    // Runs context.AddRow with drInsert on the grid's thread and
                                    // waits for it to finish.
                                    context.ProgressGrid.Invoke(addRow, drInsert);

                                    worker.ReportProgress(((iUserRows = iUserRows + 1) * 50) / iStart,
                                        new Wus(1, infoRow + Environment.NewLine + ResourceStrings.ResolveString(-1954539331)));
                                }
                                catch (Exception ex)
                                {
                                    // A failed row is logged with its position, and the loop
                                    // continues with the next row.
                                    context.Log.AppendLine($@"{LogiU.cPocz}{infoRow}");
                                    context.Log.AppendLine($@"{LogiU.cLista}{MsgU.ErrorSfera(ex, false)}");
                                    worker.ReportProgress(((iUserRows = iUserRows + 1) * 50) / iStart,
                                        new Wus(1, infoRow + Environment.NewLine + ResourceStrings.ResolveString(-1954518899)));
                                    iErrorUserRows++;
                                }

                                ++rowNo;
                            }

                            // Only sheets that passed the row and column checks add to iAllRows
                            // and iRowsErrors. A sheet failing those checks adds nothing to
                            // either.
                            iRowsErrors += iErrorUserRows;
                            iAllRows += iStart;

                            // A sheet with any failed row counts as a failed sheet, and a file
                            // with any failed sheet counts as a failed file.
                            if (iErrorUserRows > 0)
                            {
                                iTablesErrors++;
                            }

                            worker.ReportProgress((iTables = iTables + 1) * 50 / iTablesCount,
                                new Wus(tableLevel, infoTable));
                        }
                        catch (Exception ex)
                        {
                            context.Log.AppendLine($@"{LogiU.cLista}{MsgU.ErrorSfera(ex, false)}");
                            worker.ReportProgress((iTables = iTables + 1) * 50 / iTablesCount,
                                new Wus(tableLevel, infoTable + Environment.NewLine + ResourceStrings.ResolveString(-1954518899)));
                            iTablesErrors++;
                        }
                    }

                    if (iTablesErrors > 0)
                    {
                        iFilesErrors++;
                    }
                }

                worker.ReportProgress(((iFiles = iFiles + 1) * 50) / iFilesCount, new Wus(fileLevel, infoFile));
            }
            catch (Exception ex)
            {
                context.Log.AppendLine($@"{LogiU.cLista}{MsgU.ErrorSfera(ex, false)}");
                worker.ReportProgress((iFiles = iFiles + 1) * 50 / iFilesCount,
                    new Wus(fileLevel, infoFile + Environment.NewLine + ResourceStrings.ResolveString(-1954518899)));
                iFilesErrors++;
            }
        }

        context.Log.AppendLine();
        context.Log.AppendLine();
        // Both summaries compare files and rows against the totals. For example, 3 files with 1
        // failed, and 100 rows with 4 errors, give 2 of 3 files and 96 of 100 rows.
        if (iFilesCount - iFilesErrors > 0)
        {
            context.Log.AppendLine(
                $@"{ResourceStrings.ResolveString(-1954539381)}{iFilesCount - iFilesErrors}{ResourceStrings.ResolveString(-1954538014)}{iFilesCount}{ResourceStrings.ResolveString(-1954539448)}{iAllRows - iRowsErrors}{ResourceStrings.ResolveString(-1954538014)}{iAllRows}{ResourceStrings.ResolveString(-1954525636)}");
        }

        if (iFilesErrors > 0)
        {
            context.Log.AppendLine(
                $@"{ResourceStrings.ResolveString(-1954539429)}{iFilesErrors}{ResourceStrings.ResolveString(-1954538014)}{iFilesCount}{ResourceStrings.ResolveString(-1954539448)}{iRowsErrors}{ResourceStrings.ResolveString(-1954538014)}{iAllRows}{ResourceStrings.ResolveString(-1954525636)}");
        }

        // Here the third argument is the UsLogiNieOtwPliku setting alone. The two document methods
        // also require zero errors.
        LogiU.UtworzPlik(ResourceStrings.ResolveString(-1954539528), context.Log,
            (bool)drU[LabelResources.AppSettingKey.UsLogiNieOtwPliku.ToString()]);
    }

    /// <summary>
    /// Creates one new document for each DataRow in ListaObiektow[0] by copying a source document
    /// loaded with SuDokumentyManager.Wczytaj. With param.IsKh, the source is the single document
    /// param.IdDokZrodlowy and each row supplies a contractor id. Otherwise each row supplies the
    /// source id, and the contractor is the source's OdbiorcaId. Header settings, items, payment
    /// and credit term come from the source or from param; JakZrodlo in a param field selects the
    /// source's value.
    /// </summary>
    public static void CreateLinkedDocuments(object sender, DoWorkEventArgs e)
    {
        var worker = sender as WorkerPasek;
        var drs = worker!.ListaObiektow[0] as DataRow[];
        var param = worker.ListaObiektow[1] as ParamGetDok;

        var sql =
            $@"{ResourceStrings.ResolveString(-1954525598)}{ModuleCode.Zzzqa_Fak_Ustawienia}{ResourceStrings.ResolveString(-1954525343)}{LabelResources.AppSettingKey.Id}{ResourceStrings.ResolveString(-1954526166)}";
        var drU = MsSqlU.ExeComToDataRow(sql);
        var logiAll = (bool)drU[LabelResources.AppSettingKey.UsLogiTylkoBledy.ToString()] == false;

        var sb = LogiU.Naglowek(ResourceStrings.ResolveString(-1954539556));

        // The log names the single source document in IsKh mode, or the source document type
        // otherwise.
        if (param!.IsKh)
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954539585)));
            sb.AppendLine(DocumentUtils.tab.GetNrDokById(param.IdDokZrodlowy));
        }
        else
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954539674)));
            sb.AppendLine(DocumentUtils.Get((DocumentUtils.DocumentType)param.TypDokZrodlowy));
        }

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537714)));
        sb.AppendLine(DocumentUtils.Get((DocumentUtils.DocumentType)param.TypDok));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537745)));
        sb.AppendLine(ParamGetDok.GetNazwaMag(param.IdMag));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537731)));
        sb.AppendLine(ParamGetDok.GetNazwaKat(param.IdKat));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537779)));
        sb.AppendLine(ParamGetDok.GetNazwaFlagi(param.IdFlagi, param.TypDok));

        sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537775)));
        sb.AppendLine(ParamGetDok.Get(param.FormaPlatnosci));

        sb.AppendLine(PadWithDots(ResourceStrings.ResolveString(-1954537796)) + param.DataWystaw.ToShortDateString());

        var generatedName = ParamGetDok.GenNazwaData2(param.TypDok);
        if (generatedName.Length > 0)
        {
            sb.AppendLine(PadWithDots(generatedName) + param.Data2.ToShortDateString());
        }

        if (param.OpisPoz.Length > 0)
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537835)));
            sb.AppendLine(param.OpisPoz);

            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537882)));
            sb.AppendLine(ParamGetDok.Get((ParamGetDok.NoteMergeMode)param.OpisPozMiejsce));
        }

        if (param.Uwagi.Length > 0)
        {
            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954514101)));
            sb.AppendLine(param.Uwagi);

            sb.Append(PadWithDots(ResourceStrings.ResolveString(-1954537895)));
            sb.AppendLine(ParamGetDok.Get((ParamGetDok.NoteMergeMode)param.UwagiMiejsce));
        }

        sb.AppendLine();

        if (param.DodajNrZrodlowy)
        {
            sb.AppendLine(ResourceStrings.ResolveString(-1954512915));
        }

        if (param is { TypDok: (int)DocumentUtils.DocumentType.sprzZ, WycofajSkutekMag: true })
        {
            sb.AppendLine(ResourceStrings.ResolveString(-1954520072));
        }

        sb.AppendLine();
        sb.AppendLine();

        var iSuccess = 0;
        var iErrors = 0;
        var iSteps = 0;
        var iCount = drs.Length;

        foreach (var dataRow in drs)
        {
            // The row number and label come from the Symbol column in IsKh mode, or from
            // NumerPelny otherwise.
            var infoProc = string.Empty;
            if (param.IsKh)
            {
                // Same two-steps-per-row counter as in BuildDocumentReport.
                infoProc =
                    $@"{ResourceStrings.ResolveString(-1954537968)}{(iSteps = iSteps + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iCount}{ResourceStrings.ResolveString(-1954537996)}{dataRow[DocumentUtils.Get(DocumentUtils.adr.Symbol)]}";
            }
            else
            {
                infoProc =
                    $@"{ResourceStrings.ResolveString(-1954539681)}{(iSteps = iSteps + 1) / 2 + 1}{ResourceStrings.ResolveString(-1954538014)}{iCount}{ResourceStrings.ResolveString(-1954537996)}{dataRow[DocumentUtils.Get(DocumentUtils.DocumentColumn.NumerPelny)]}";
            }

            // Both documents are declared outside the try so that the finally can close them.
            SuDokument dok = null, zrd = null;
            var magId = GetConnectedSubiekt().MagazynId;
            try
            {
                if (logiAll)
                {
                    sb.AppendLine(LogiU.cPocz + infoProc);
                }

                worker.ReportProgress(iSteps * 50 / iCount, infoProc);

                // In IsKh mode the same source is loaded again for every row and closed in the
                // finally.
                if (param.IsKh)
                {
                    zrd = GetConnectedSubiekt().SuDokumentyManager.Wczytaj(param.IdDokZrodlowy) as SuDokument;
                }
                else
                {
                    // The same resolved column holds the source document id here and the
                    // contractor id in IsKh mode.
                    zrd = GetConnectedSubiekt().SuDokumentyManager.Wczytaj(dataRow[ResourceStrings.ResolveString(-1954525575)]) as SuDokument;
                }

                // JakZrodlo makes the source's MagazynNadawczyId the current warehouse. Any other
                // value uses param.IdMag.
                if (param.IdMag == ParamGetDok.JakZrodlo)
                {
                    GetConnectedSubiekt().MagazynId = zrd.MagazynNadawczyId;
                }
                else
                {
                    GetConnectedSubiekt().MagazynId = param.IdMag;
                }

                // idKh is object-typed: the raw row value in IsKh mode, or the source's OdbiorcaId
                // otherwise. It sets the new document's party and feeds the term query below.
                var idKh = param.IsKh ? dataRow[ResourceStrings.ResolveString(-1954525575)] : zrd.OdbiorcaId;

                // Handles the same three types as BuildDocumentReport. Any other type leaves dok
                // null, and the next line throws.
                switch ((DocumentUtils.DocumentType)param.TypDok)
                {
                    case DocumentUtils.DocumentType.PW:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-2)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.KontrahentId = idKh;
                        dok.DataZakonczeniaDostawy = param.Data2;
                        break;

                    case DocumentUtils.DocumentType.ZK:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-8)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.KontrahentId = idKh;
                        dok.TerminRealizacji = param.Data2;
                        break;

                    case DocumentUtils.DocumentType.FSO:
                        dok = GetConnectedSubiekt().Dokumenty.Dodaj((SubiektDokumentEnum)(-4)) as SuDokument;
                        // ReSharper disable once PossibleNullReferenceException
                        dok!.OdbiorcaId = idKh;
                        break;
                }

                // ReSharper disable once PossibleNullReferenceException
                dok!.WalutaSymbol = zrd.WalutaSymbol;
                dok.WalutaKurs = zrd.WalutaKurs;
                dok.LiczonyOdCenNetto = zrd.LiczonyOdCenNetto;
                dok.PoziomCenyId = zrd.PoziomCenyId;
                dok.RabatProcent = zrd.RabatProcent;
                dok.NarzutCeny = zrd.NarzutCeny;
                dok.TransakcjaRodzajOperacjiVat = zrd.TransakcjaRodzajOperacjiVat;
                dok.DataWystawienia = param.DataWystaw;
                // The source note, or an empty string when the note is null, is the base text for
                // WstawUwagi.
                dok.Uwagi = param.WstawUwagi(zrd.Uwagi != null ? zrd.Uwagi.ToString() : string.Empty);
                if (param.DodajNrZrodlowy)
                {
                    // With DodajNrZrodlowy set, the source's number becomes the new document's
                    // Podtytul.
                    dok.Podtytul = zrd.NumerPelny;
                }

                // JakZrodlo copies the source's category, Brak clears the category, and any other
                // value is used as the id.
                if (param.IdKat == ParamGetDok.JakZrodlo)
                {
                    dok.KategoriaId = zrd.KategoriaId;
                }
                else
                {
                    if (param.IdKat == ParamGetDok.Brak)
                    {
                        dok.KategoriaId = null;
                    }
                    else
                    {
                        dok.KategoriaId = param.IdKat;
                    }
                }

                //pozycje
                foreach (SuPozycja pozZr in zrd!.Pozycje)
                {
                    SuPozycja pozDok;
                    if (pozZr.UslugaJednorazowa == false)
                    {
                        pozDok = dok.Pozycje.Dodaj(pozZr.TowarId) as SuPozycja;
                    }
                    else
                    {
                        pozDok = dok.Pozycje.DodajUslugeJednorazowa() as SuPozycja;
                        // ReSharper disable once PossibleNullReferenceException
                        pozDok.UslJednNazwa = pozZr.UslJednNazwa;
                    }

                    // ReSharper disable once PossibleNullReferenceException
                    pozDok.IloscJm = pozZr.IloscJm;
                    // The price is copied on the source's basis: the net price before discount
                    // when the source is calculated from net prices, the gross price otherwise.
                    // The (bool) unbox throws if LiczonyOdCenNetto does not hold a bool.
                    if ((bool)zrd.LiczonyOdCenNetto)
                    {
                        pozDok.CenaNettoPrzedRabatem = pozZr.CenaNettoPrzedRabatem;
                    }
                    else
                    {
                        pozDok.CenaBruttoPrzedRabatem = pozZr.CenaBruttoPrzedRabatem;
                    }

                    pozDok.RabatProcent = pozZr.RabatProcent;
                    pozDok.VatId = pozZr.VatId;
                    pozDok.Opis = param.WstawOpis(pozZr.Opis.ToString());
                }

                //termin platnnosci
                dok.PlatnoscKredytTermin = param.Data3;
                // JakZrodlo takes the source's due date only when it is a DateTime no earlier than
                // today. A past or missing date leaves Data3.
                if (param.TerminKredytuKup == ParamGetDok.TerminKredytu.JakZrodlo)
                {
                    if (zrd.PlatnoscKredytTermin is DateTime)
                    {
                        if ((DateTime)zrd.PlatnoscKredytTermin >= DateTime.Today)
                        {
                            if ((zrd.PlatnoscKredytTermin is DBNull) == false)
                            {
                                dok.PlatnoscKredytTermin = zrd.PlatnoscKredytTermin;
                            }
                        }
                    }
                }
                else
                {
                    // JakParamKh reads kh_TerminPlatnosci for idKh. A value of 1 gives today + 7
                    // days, 2 gives + 14, 3 gives + 30, and any other value keeps Data3.
                    if (param.TerminKredytuKup == ParamGetDok.TerminKredytu.JakParamKh)
                    {
                        var sqlTermin =
                            $@"{ResourceStrings.ResolveString(-1954525300)}{DocumentUtils.kh.kh_TerminPlatnosci}{ResourceStrings.ResolveString(-1954525294)}{DocumentUtils.QueryField.kh__Kontrahent}{ResourceStrings.ResolveString(-1954525343)}{DocumentUtils.kh.kh_Id}{ResourceStrings.ResolveString(-1954525321)}{idKh}";
                        var termin = MsSqlU.ExeComToInt(sqlTermin);
                        if (termin == 1)
                        {
                            dok.PlatnoscKredytTermin = DateTime.Today.AddDays(7);
                        }
                        else if (termin == 2)
                        {
                            dok.PlatnoscKredytTermin = DateTime.Today.AddDays(14);
                        }
                        else if (termin == 3)
                        {
                            dok.PlatnoscKredytTermin = DateTime.Today.AddDays(30);
                        }
                    }
                }

                //form pl
                if (param.FormaPlatnosci == ParamGetDok.FormaPlatn.JakZrodlo)
                {
                    if ((zrd.PlatnoscKartaId is DBNull) == false)
                    {
                        dok.PlatnoscKartaId = zrd.PlatnoscKartaId;
                    }

                    if ((zrd.PlatnoscRatyId is DBNull) == false)
                    {
                        dok.PlatnoscRatyId = zrd.PlatnoscRatyId;
                    }

                    if ((zrd.PlatnoscKartaKwota is DBNull) == false)
                    {
                        dok.PlatnoscKartaKwota = zrd.PlatnoscKartaKwota;
                    }

                    if ((zrd.PlatnoscRatyKwota is DBNull) == false)
                    {
                        dok.PlatnoscRatyKwota = zrd.PlatnoscRatyKwota;
                    }

                    if ((zrd.PlatnoscPrzelewKwota is DBNull) == false)
                    {
                        dok.PlatnoscPrzelewKwota = zrd.PlatnoscPrzelewKwota;
                    }

                    if ((zrd.PlatnoscKredytKwota is DBNull) == false)
                    {
                        dok.PlatnoscKredytKwota = zrd.PlatnoscKredytKwota;
                    }

                    if ((zrd.PlatnoscGotowkaKwota is DBNull) == false)
                    {
                        dok.PlatnoscGotowkaKwota = zrd.PlatnoscGotowkaKwota;
                    }

                    if ((zrd.PlatnoscGotowkaReszta is DBNull) == false)
                    {
                        dok.PlatnoscGotowkaReszta = zrd.PlatnoscGotowkaReszta;
                    }
                }
                else
                {
                    switch (param.FormaPlatnosci)
                    {
                        case ParamGetDok.FormaPlatn.Gotowka:
                            dok.PlatnoscGotowkaKwota = dok.WartoscBrutto;
                            break;

                        case ParamGetDok.FormaPlatn.ZaplaconoPrzelewem:
                            dok.PlatnoscPrzelewKwota = dok.WartoscBrutto;
                            break;

                        case ParamGetDok.FormaPlatn.KredytKupiecki:
                            dok.PlatnoscKredytKwota = dok.WartoscBrutto;
                            break;
                    }
                }

                // The same single retry, with the optional Bufor status, as in
                // BuildDocumentReport.
                try
                {
                    dok.Zapisz();
                }
                catch (Exception ex)
                {
                    if (param.WycofajSkutekMag)
                    {
                        if (ex.Message.StartsWith(ResourceStrings.ResolveString(-1954538508)))
                        {
                            dok.StatusDokumentu = SubiektDokumentStatusEnum.gtaSubiektDokumentStatusBufor;
                        }
                    }

                    dok.Zapisz();
                }

                if (dok.Identyfikator is int)
                {
                    if (logiAll)
                    {
                        sb.AppendLine(
                            $@"{LogiU.cLista}{ResourceStrings.ResolveString(-1954538550)}{dok.NumerPelny}{ResourceStrings.ResolveString(-1954539729)}{zrd.NumerPelny}");
                    }

                    iSuccess++;
                    worker.ReportProgress(((iSteps = iSteps + 1) * 50) / iCount,
                        infoProc + Environment.NewLine + ResourceStrings.ResolveString(-1954538550) + dok.NumerPelny);

                    // JakZrodlo copies the source's flag name. Brak clears the flag, and any other
                    // id has its name looked up. The flag is stored by the third Zapisz.
                    if (param.IdFlagi == ParamGetDok.JakZrodlo)
                    {
                        dok.FlagaNazwa = zrd.FlagaNazwa;
                    }
                    else
                    {
                        if (param.IdFlagi == ParamGetDok.Brak)
                        {
                            dok.FlagaNazwa = string.Empty;
                        }
                        else
                        {
                            dok.FlagaNazwa = DocumentUtils.tab.GetNazwaFlagiById(param.IdFlagi);
                        }
                    }

                    dok.Zapisz();
                }
                else
                {
                    throw new Exception(ResourceStrings.ResolveString(-1954538580));
                }
            }
            catch (Exception ex)
            {
                if (logiAll == false)
                {
                    sb.AppendLine(LogiU.cPocz + infoProc);
                }

                sb.AppendLine(LogiU.cLista + MsgU.ErrorSfera(ex, false));

                worker.ReportProgress(((iSteps = iSteps + 1) * 50) / iCount,
                    infoProc + Environment.NewLine + ResourceStrings.ResolveString(-1954518899));

                iErrors++;
            }
            finally
            {
                // Both the new document and the source are closed, whatever the row's outcome.
                if (dok != null)
                {
                    dok.Zamknij();
                    dok = null;
                }

                if (zrd != null)
                {
                    zrd.Zamknij();
                    zrd = null;
                }
            }

            GetConnectedSubiekt().MagazynId = magId;
        }

        sb.AppendLine();
        sb.AppendLine();

        // The two modes write their totals under different labels.
        if (param.IsKh)
        {
            if (iSuccess > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954538635)}{iSuccess}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }

            if (iErrors > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954538715)}{iErrors}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }
        }
        else
        {
            if (iSuccess > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954539718)}{iSuccess}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }

            if (iErrors > 0)
            {
                sb.AppendLine(
                    $@"{ResourceStrings.ResolveString(-1954539799)}{iErrors}{ResourceStrings.ResolveString(-1954538014)}{iCount}");
            }
        }

        // The log opens only with no errors and with UsLogiNieOtwPliku true, the same rule as
        // BuildDocumentReport.
        LogiU.UtworzPlik(ResourceStrings.ResolveString(-1954539928), sb,
            iErrors <= 0 && (bool)drU[LabelResources.AppSettingKey.UsLogiNieOtwPliku.ToString()]);
    }

    private sealed partial class ImportContext
    {
        /// <summary>
        /// The grid whose Invoke runs row additions and the sheet choice on its own thread.
        /// </summary>
        public GridPodstawowy ProgressGrid;
        /// <summary>
        /// Shared by every file and sheet of one run, and written out once at the end.
        /// </summary>
        public StringBuilder Log;
    }

    /// <summary>
    /// Holds the path being imported. One instance is reused for the whole run.
    /// </summary>
    private sealed class ImportFileInfo
    {
        public string FilePath;
    }

    private sealed partial class FileImportState
    {
        /// <summary>
        /// The run's shared ImportFileInfo, not a copy for each file.
        /// </summary>
        public ImportFileInfo Target;
        public ImportContext Context;
        /// <summary>
        /// Every worksheet the reader returned, one DataTable each.
        /// </summary>
        public DataSet LoadedData;
        /// <summary>
        /// The sheets to import: the only sheet when there is one, otherwise whatever TakeSheets
        /// adds.
        /// </summary>
        public List<DataTable> Tables;
        /// <summary>
        /// Set true before the sheet choice. When it is false afterwards, the whole file is
        /// skipped.
        /// </summary>
        public bool IsLoaded;
    }
}
