/*
 * Tests the parts the jobs rest on: product lookup by symbol or name, the message boxes and return
 * values of failed or empty database calls, loading a template's items into a grid, and the
 * picker's selection. Rows are inserted through Pomoc and removed after each test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

/// <summary>
/// The parts the jobs rest on: the host lookups, the database calls' error paths, a template's
/// items and the source document picker.
/// </summary>
public class PartsTest : Pomoc
{
    [Fact]
    public void ProductIsFoundBySymbolFirstThenByName()
    {
        // Row 9601's name equals row 9602's symbol, so "TW9602" giving 9602 shows a symbol match
        // wins over a name match.
        Wstaw("tw__Towar", "tw_Id", "tw_Id", 9601, "tw_Symbol", "TW9601", "tw_Nazwa", "TW9602");
        Wstaw("tw__Towar", "tw_Id", "tw_Id", 9602, "tw_Symbol", "TW9602", "tw_Nazwa", "Towar 9602");
        Assert.Equal(9601, DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa("TW9601"));
        Assert.Equal(9602, DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa("TW9602"));
        Assert.Equal(9602, DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa("Towar 9602"));
        Assert.Equal(0, DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa("BRAK9601"));
    }

    [Fact]
    public void FailedStatementIsShownAndGivesAnEmptyResult()
    {
        // wynik starts true, so the later check proves that ExeCom returned false.
        bool wynik = true;
        DataRow wiersz = null;
        Assert.Equal(1, Komunikaty(() => wynik = MsSqlU.ExeCom("update brak_tabeli set x = 1")));
        Assert.False(wynik);
        // A select that matches no row is no error: it shows no message box and gives null instead
        // of a row.
        Assert.Equal(0, Komunikaty(() => wiersz = MsSqlU.ExeComToDataRow("select * from kh__Kontrahent where kh_Symbol = @p0", "BRAK9601")));
        Assert.Null(wiersz);
    }

    [Fact]
    public void TemplateKeepsItsItemsAndGetsNewOnesForTheOtherFields()
    {
        Wstaw("Zzzqa_Fak_SzablImp", "Id", "Id", 9801, "Name", "Szablon 9801", "SiFirstRow", 1);
        Wstaw("Zzzqa_Fak_SzablImpItem", "SiiIdSzablonu", "SiiIdSzablonu", 9801, "SiiIdPola", (int)eImpFaktura.CenaTw2, "SiiCol1", 4, "SiiCol3", 5, "SiiText1", "x");
        GridPodstawowy grid = new GridPodstawowy();
        ImportSql.LoadTemplateItems(grid, 9801);
        DataRow[] pozycje = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToArray();
        // There is one row per eImpFaktura value, less one. Only CenaTw2 comes from the stored
        // item, with its Id and columns, and SiiCol3 appears under its label from LabelResources.
        Assert.Equal(Enum.GetValues(typeof(eImpFaktura)).Length - 1, pozycje.Length);
        DataRow cena = pozycje.Single(r => (int)r["SiiIdPola"] == (int)eImpFaktura.CenaTw2);
        Assert.NotEqual(0, cena["Id"]);
        Assert.Equal(4, cena["SiiCol1"]);
        Assert.Equal(5, cena[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol3)]);
        // Rows not stored carry Id 0.
        Assert.All(pozycje.Where(r => r != cena), r => Assert.Equal(0, r["Id"]));
        Assert.All(pozycje, r => Assert.Equal(9801, r["SiiIdSzablonu"]));
    }

    [Fact]
    public void PickerGivesTheChosenDocument()
    {
        Wstaw("dok__Dokument", "ID", "ID", 9701, "Typ", 1, "NumerPelny", "FSO 9701", "Data", DateTime.Today, "dok_PlatnikId", 0);
        using (ItemPickerForm okno = new ItemPickerForm())
        {
            // The form is shown before the grid's rows are read, and the grid is a private field
            // read by reflection.
            okno.Show();
            DataGridView grid = Pole<GridPodstawowy>(okno, "grid");
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["ID"] == 9701);
            // Clearing the selection first leaves the document's row as the only one selected.
            grid.ClearSelection();
            wiersz.Selected = true;
            Assert.Equal(9701, okno.SelectedId());
        }
    }
}
