/*
 * Checks the import rules of ImportValidator against a small in-memory sheet and fixed values. It
 * covers how a template field's value is built from a row, which fields are decimals, and the
 * ranges the validators accept. Each Validate method passes when it returns an empty message.
 */
using System;
using System.Data;
using Pelmeto;
using Xunit;

/// <summary>
/// The rules of imported values: how a template field's value is built, its type, and the value
/// checks.
/// </summary>
public class ImportValidatorTest
{
    /// <summary>
    /// Row numbers given to GetMappedValue count from 1, as do the column numbers, so row 2 is the
    /// " KH1 " / "12,50" row and row 3 has "x" in column B.
    /// </summary>
    private static DataTable Arkusz()
    {
        DataTable arkusz = new DataTable();
        arkusz.Columns.Add("A", typeof(object));
        arkusz.Columns.Add("B", typeof(object));
        arkusz.Rows.Add("pominięty", "wiersz");
        arkusz.Rows.Add(" KH1 ", "12,50");
        arkusz.Rows.Add("", "x");
        return arkusz;
    }

    [Fact]
    public void StringFieldJoinsTextsAndBothColumnsOfTheRow()
    {
        // Built as Text1, Col1's value, Text2, Col2's value, Text3: "<" + "KH1" + "|" + "12,50" +
        // ">", with the spaces around KH1 trimmed.
        ColumnMapping mapowanie = new ColumnMapping { IdPola = (int)eImpFaktura.SymbolKh, Col1 = 1, Col2 = 2, Text1 = "<", Text2 = "|", Text3 = ">" };
        Assert.Equal("<KH1|12,50>", ImportValidator.GetMappedValue(mapowanie, Arkusz(), 2));
    }

    [Fact]
    public void DecimalFieldAddsTextsAndColumnsAndRejectsOtherText()
    {
        // Texts and the column value are added: 1 + 0.5 + 12.50 = 14.00, the sheet's comma read as
        // the decimal point, while "x" in row 3 throws.
        ColumnMapping mapowanie = new ColumnMapping { IdPola = (int)eImpFaktura.CenaTw3, Col1 = 2, Text1 = "1", Text2 = "0.5" };
        Assert.Equal(14.00m, ImportValidator.GetMappedValue(mapowanie, Arkusz(), 2));
        Assert.Throws<FormatException>(() => ImportValidator.GetMappedValue(mapowanie, Arkusz(), 3));
    }

    /// <summary>
    /// Quantity and price fields at both ends of the numbered range are decimals, and symbol fields
    /// are strings.
    /// </summary>
    [Theory]
    [InlineData(eImpFaktura.IloscTw1, typeof(decimal))]
    [InlineData(eImpFaktura.CenaTw10, typeof(decimal))]
    [InlineData(eImpFaktura.SymbolTw10, typeof(string))]
    [InlineData(eImpFaktura.SymbolKh, typeof(string))]
    public void QuantitiesAndPricesAreDecimalsTheRestText(eImpFaktura pole, Type typ)
    {
        Assert.Equal(typ, ImportValidator.GetFakturaFieldType(pole));
    }

    /// <summary>
    /// Empty and 21-character symbols fail, and 1 and 20 characters pass.
    /// </summary>
    [Theory]
    [InlineData("", false)]
    [InlineData("A", true)]
    [InlineData("12345678901234567890", true)]
    [InlineData("123456789012345678901", false)]
    public void ContractorSymbolTakesOneTo20Characters(string symbol, bool poprawny)
    {
        Assert.Equal(poprawny, ImportValidator.ValidateKontrahentValue(eImpKontrahent.Symbol, symbol).Length == 0);
    }

    /// <summary>
    /// Prices need at least 0.01 and quantities at least 1, so 0.99 pieces fails.
    /// </summary>
    [Theory]
    [InlineData(eImpFaktura.CenaTw1, "0.01", true)]
    [InlineData(eImpFaktura.CenaTw1, "0", false)]
    [InlineData(eImpFaktura.IloscTw1, "1", true)]
    [InlineData(eImpFaktura.IloscTw1, "0.99", false)]
    public void InvoicePriceAndQuantityHaveAMinimum(eImpFaktura pole, string wartosc, bool poprawny)
    {
        Assert.Equal(poprawny, ImportValidator.ValidateFakturaValue(pole, decimal.Parse(wartosc, System.Globalization.CultureInfo.InvariantCulture)).Length == 0);
    }

    /// <summary>
    /// Both bounds are inclusive: 0 and 99.99 pass, and 100 and -0.01 fail.
    /// </summary>
    [Theory]
    [InlineData("0", true)]
    [InlineData("99.99", true)]
    [InlineData("100", false)]
    [InlineData("-0.01", false)]
    public void ProductMarginLiesBetween0And99_99(string wartosc, bool poprawny)
    {
        Assert.Equal(poprawny, ImportValidator.ValidateTowaryValue(eImpTowary.Cena1Marza, decimal.Parse(wartosc, System.Globalization.CultureInfo.InvariantCulture)).Length == 0);
    }
}
