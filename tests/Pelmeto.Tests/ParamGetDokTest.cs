/*
 * Checks how ParamGetDok merges its own remarks and position descriptions with source text, cuts
 * the results, and turns warehouse, category, flag and date-type ids into labels. Each test takes
 * fresh parameters from Parametry, and the Pomoc base deletes the rows a test makes.
 */
using Pelmeto;
using Xunit;

/// <summary>
/// The rules of the document parameters: note merging and its cuts, labels and sentinels.
/// </summary>
public class ParamGetDokTest : Pomoc
{
    private const int Uzytkownik = 9501;

    private ParamGetDok Parametry()
    {
        // Usun also queues this delete for Dispose, so the row the constructor makes is removed
        // after the test.
        Usun("Zzzqa_Fak_ParamGenDok", "UserId", Uzytkownik);
        // The default row is made for the user asked for, not the one LicenseReport names.
        LicenseReport.defaultValue = 0;
        return new ParamGetDok(Uzytkownik, false, false);
    }

    /// <summary>
    /// Separate-row mode puts the source first ("ZR WL"). By-positions mode puts the own text first
    /// and drops the space when the own text is empty. Document-cell mode keeps only the own text,
    /// and mode 0 returns the source unchanged. Remarks and descriptions follow the same rules,
    /// each through its own mode field.
    /// </summary>
    [Theory]
    [InlineData(ParamGetDok.NoteMergeMode.JakoOddzielnyWiersz, "WL", "ZR", "ZR WL")]
    [InlineData(ParamGetDok.NoteMergeMode.PoPozycjachZOryginalu, "WL", "ZR", "WL ZR")]
    [InlineData(ParamGetDok.NoteMergeMode.PoPozycjachZOryginalu, "", "ZR", "ZR")]
    [InlineData(ParamGetDok.NoteMergeMode.JakoOpisWKomorceDokument, "WL", "ZR", "WL")]
    [InlineData((ParamGetDok.NoteMergeMode)0, "WL", "ZR", "ZR")]
    public void OwnTextMergesWithSourceTextByMode(ParamGetDok.NoteMergeMode tryb, string wlasny, string zrodlo, string wynik)
    {
        ParamGetDok param = Parametry();
        param.Uwagi = wlasny;
        param.UwagiMiejsce = (int)tryb;
        param.OpisPoz = wlasny;
        param.OpisPozMiejsce = (int)tryb;
        Assert.Equal(wynik, param.WstawUwagi(zrodlo));
        Assert.Equal(wynik, param.WstawOpis(zrodlo));
    }

    /// <summary>
    /// The merged text keeps its front: remarks of 300 + 1 + 250 = 551 characters are cut to 500,
    /// which leaves 199 source characters, while descriptions cut to 255 keep only their own text.
    /// </summary>
    [Fact]
    public void RemarksAreCutTo500AndDescriptionsTo255()
    {
        ParamGetDok param = Parametry();
        param.Uwagi = new string('u', 300);
        param.UwagiMiejsce = (int)ParamGetDok.NoteMergeMode.PoPozycjachZOryginalu;
        param.OpisPoz = new string('o', 300);
        param.OpisPozMiejsce = (int)ParamGetDok.NoteMergeMode.PoPozycjachZOryginalu;
        Assert.Equal(new string('u', 300) + " " + new string('z', 199), param.WstawUwagi(new string('z', 250)));
        Assert.Equal(new string('o', 255), param.WstawOpis(new string('z', 250)));
    }

    [Fact]
    public void LabelsGiveSentinelTextsOrTheNameFromTheDatabase()
    {
        Wstaw("sl_Magazyn", "mag_Id", "mag_Id", 9501, "mag_Symbol", "T95", "mag_Nazwa", "Magazyn 9501", "mag_Glowny", false);
        Wstaw("sl_Kategoria", "kat_Id", "kat_Id", 9501, "kat_Nazwa", "Kategoria 9501", "kat_Typ", 0);
        Wstaw("fl__Flagi", "IdFlagi", "IdFlagi", 9501, "Nazwa", "Flaga 9501", "Synchr", 1, "IdGrupy", 1);
        // -1 gives the source-document label for all three lookups, 0 gives "Brak" for category
        // and flag, and 9501 reads the inserted names.
        Assert.Equal("Jak dokument źródłowy", ParamGetDok.GetNazwaMag(-1));
        Assert.Equal("Magazyn 9501", ParamGetDok.GetNazwaMag(9501));
        Assert.Equal("Jak dokument źródłowy", ParamGetDok.GetNazwaKat(-1));
        Assert.Equal("Brak", ParamGetDok.GetNazwaKat(0));
        Assert.Equal("Kategoria 9501", ParamGetDok.GetNazwaKat(9501));
        Assert.Equal("Jak dokument źródłowy", ParamGetDok.GetNazwaFlagi(-1, 1));
        Assert.Equal("Brak", ParamGetDok.GetNazwaFlagi(0, 1));
        Assert.Equal("Flaga 9501", ParamGetDok.GetNazwaFlagi(9501, 1));
    }

    [Theory]
    [InlineData(2, "w dniu otrzymania towaru", "w dniu wystawienia faktury")]
    [InlineData(16, "w dniu zakończenia działań", "w dniu wystawienia faktury")]
    [InlineData(3, "", "")]
    public void SecondAndThirdDateLabelsDependOnTheType(int typDok, string data2, string data3)
    {
        // Types 2 and 16 differ only in the second label, and type 3 has neither.
        Assert.Equal(data2, ParamGetDok.GenNazwaData2(typDok));
        Assert.Equal(data3, ParamGetDok.GenNazwaData3(typDok));
    }
}
