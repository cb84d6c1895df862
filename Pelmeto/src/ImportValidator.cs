/*
 * Maps import field enums to display names and value types, checks imported grid cells against
 * rules for each field, and loads and saves the column mappings of an invoice import template.
 * LoadImportMappings turns each stored template item into a ColumnMapping and, when given a table,
 * adds a typed column whose AutoIncrementSeed holds the field id. ValidateFakturaRow,
 * ValidateFakturaColumns, ValidateKontrahentColumns and ValidateTowaryColumns read that seed back
 * to pick the rule for each column. GetMappedValue builds a cell value from one mapping and a
 * source table. Failures are reported as DataRow column errors, and labels, messages and command
 * text pieces are resolved by numeric id through ResourceStrings.ResolveString.
 */
using System;
using System.Collections.Generic;
using Pelmeto.Utils;
using System.Data;

#region GridControle
/// <summary>
/// Klasa metod pomocniczych dla rozszerzeń DevExpress.
/// </summary>
internal sealed class ImportValidator
{
    /// <summary>
    /// Zwraca nazwę systemową dla podanego na wejściu panelu.
    /// </summary>
    /// <param name="panelImp">Typ panelu importu.</param>
    static public string GetSourceName(ImportTarget panelImp)
    {
        // Only Excel and Thumb have a name. Any other ImportTarget value, NieWybrano included,
        // falls to the default and yields string.Empty rather than throwing. The two resource ids
        // used here also appear in the allowed list for the product Rodzaj check in
        // ValidateTowaryValue, so those two names are accepted values there.
        string name;
        switch (panelImp)
        {
            case ImportTarget.Excel:
                name = ResourceStrings.ResolveString(-1954514067);
                break;
            case ImportTarget.Thumb:
                name = ResourceStrings.ResolveString(-1954514059);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego na wejściu typu obiektu przypisanego w odpowiednim panelu.
    /// </summary>
    /// <param name="intValue">Wartość enum podanego w drugim parametrze.</param>
    /// <param name="idPanelu">Jaki panel.</param>
    static public string GetFieldNameByTarget(int intValue, ImportTarget idPanelu)
    {
        // The int is cast to the enum without a range check, so a value not listed in that enum's
        // name switch comes back as string.Empty. Excel is resolved through the contractor field
        // names and Thumb through the product field names, the same pairing GetValueTypeByTarget
        // uses for column types. Keep the two methods in step when a target is added.
        string name;
        switch (idPanelu)
        {
            case ImportTarget.Excel:
                name = GetKontrahentFieldName((Pelmeto.eImpKontrahent)intValue);
                break;
            case ImportTarget.Thumb:
                name = GetTowaryFieldName((Pelmeto.eImpTowary)intValue);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego na wejściu typu obiektu przypisanego w odpowiednim panelu.
    /// </summary>
    /// <param name="intValue">Wartość enum podanego w drugim parametrze.</param>
    /// <param name="idPola">Typ enuma określonego dla wybranego panelu.</param>
    static public string GetFieldNameByKind(int intValue, ImportDocumentKind idPola)
    {
        // Kh and KhDost share one name table, and so do Tw and TwDost. GetKindType and
        // GetValueTypeByKind group the kinds the same way, so all three switches must change
        // together when a kind is added. Faktura is resolved through eImpDokument names, not
        // through GetFakturaFieldName, and an unknown kind yields string.Empty.
        string name;
        switch (idPola)
        {
            case ImportDocumentKind.Kh:
            case ImportDocumentKind.KhDost:
                name = GetKontrahentFieldName((Pelmeto.eImpKontrahent)intValue);
                break;
            case ImportDocumentKind.Tw:
            case ImportDocumentKind.TwDost:
                name = GetTowaryFieldName((Pelmeto.eImpTowary)intValue);
                break;
            case ImportDocumentKind.Pozycja:
                name = GetPositionFieldName((Pelmeto.ImportPosition)intValue);
                break;
            case ImportDocumentKind.Faktura:
                name = GetDocumentFieldName((Pelmeto.eImpDokument)intValue);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetDocumentFieldName(Pelmeto.eImpDokument id)
    {
        // NieWybrano uses the same resource id as the NieWybrano case of every other field-name
        // method here, so the unselected entry reads the same in each list. Uwagi also shares its
        // id with the Uwagi cases of the contractor and product tables. Values not listed return
        // string.Empty.
        string name;
        switch (id)
        {
            case Pelmeto.eImpDokument.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522939);
                break;
            case Pelmeto.eImpDokument.NumerOryginalu:
                name = ResourceStrings.ResolveString(-1954514051);
                break;
            case Pelmeto.eImpDokument.Uwagi:
                name = ResourceStrings.ResolveString(-1954514101);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetPositionFieldName(Pelmeto.ImportPosition id)
    {
        // Opis shares its resource id with eImpTowary.Opis in GetTowaryFieldName, so both lists
        // print the same label from one resource entry. Values outside the listed cases return
        // string.Empty, and the same enum is typed by GetPositionType, where only the quantity and
        // the two prices are decimal.
        string name;
        switch (id)
        {
            case Pelmeto.ImportPosition.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522939);
                break;
            case Pelmeto.ImportPosition.SymbolMagazyn:
                name = ResourceStrings.ResolveString(-1954514081);
                break;
            case Pelmeto.ImportPosition.SymbolPodatku:
                name = ResourceStrings.ResolveString(-1954514123);
                break;
            case Pelmeto.ImportPosition.Ilosc:
                name = ResourceStrings.ResolveString(-1954514176);
                break;
            case Pelmeto.ImportPosition.CenaBrutto:
                name = ResourceStrings.ResolveString(-1954514157);
                break;
            case Pelmeto.ImportPosition.CenaNetto:
                name = ResourceStrings.ResolveString(-1954514195);
                break;
            case Pelmeto.ImportPosition.Opis:
                name = ResourceStrings.ResolveString(-1954514180);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca typ enuma dla wybranego panelu.
    /// </summary>
    /// <param name="panelImp">Wybrany panel.</param>
    static public Type GetKindType(ImportDocumentKind panelImp)
    {
        // Returns the enum type that lists the selectable fields of a kind, grouped exactly as in
        // GetFieldNameByKind: the Kh pair shares eImpKontrahent and the Tw pair shares eImpTowary.
        // An unknown kind yields typeof(object) instead of null, so a caller passing the result to
        // Enum.GetValues would get an ArgumentException for that fallback.
        Type type;
        switch (panelImp)
        {
            case ImportDocumentKind.Kh:
            case ImportDocumentKind.KhDost:
                type = typeof(Pelmeto.eImpKontrahent);
                break;
            case ImportDocumentKind.Tw:
            case ImportDocumentKind.TwDost:
                type = typeof(Pelmeto.eImpTowary);
                break;
            case ImportDocumentKind.Faktura:
                type = typeof(Pelmeto.eImpDokument);
                break;
            case ImportDocumentKind.Pozycja:
                type = typeof(Pelmeto.ImportPosition);
                break;
            default:
                type = typeof(object);
                break;
        }
        return type;
    }

    /// <summary>
    /// Zwraca nazwe systemową podanego wyrażenia.
    /// </summary>
    /// <param name="option">Enum wyrażenia do przetworzenia.</param>
    static public string GetOptionName(ImportOption option)
    {
        // Only the three comparison options listed have names. Any other ImportOption value yields
        // string.Empty.
        string name;
        switch (option)
        {
            case ImportOption.MniejszeNizli:
                name = ResourceStrings.ResolveString(-1954514239);
                break;
            case ImportOption.WiekszeNizli:
                name = ResourceStrings.ResolveString(-1954514223);
                break;
            case ImportOption.Zawiera:
                name = ResourceStrings.ResolveString(-1954514270);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetKontrahentFieldName(Pelmeto.eImpKontrahent id)
    {
        // Several resource ids are shared with GetTowaryFieldName: Symbol, Nazwa, Rodzaj, Grupa,
        // Uwagi, Zdjecie, Cecha1 to Cecha3 and Pole1 to Pole8 use the same ids as the matching
        // eImpTowary cases, so one resource entry serves both lists. The value checks for these
        // fields live in ValidateKontrahentValue and the types in GetKontrahentType. Values not
        // listed return string.Empty.
        string name;
        switch (id)
        {
            case Pelmeto.eImpKontrahent.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522939);
                break;
            case Pelmeto.eImpKontrahent.Symbol:
                name = ResourceStrings.ResolveString(-1954514301);
                break;
            case Pelmeto.eImpKontrahent.Typ:
                name = ResourceStrings.ResolveString(-1954515411);
                break;
            case Pelmeto.eImpKontrahent.Rodzaj:
                name = ResourceStrings.ResolveString(-1954515435);
                break;
            case Pelmeto.eImpKontrahent.Imie:
                name = ResourceStrings.ResolveString(-1954515401);
                break;
            case Pelmeto.eImpKontrahent.Nazwa:
                name = ResourceStrings.ResolveString(-1954526311);
                break;
            case Pelmeto.eImpKontrahent.Nazwisko:
                name = ResourceStrings.ResolveString(-1954515452);
                break;
            case Pelmeto.eImpKontrahent.NazwaPelna:
                name = ResourceStrings.ResolveString(-1954514282);
                break;
            case Pelmeto.eImpKontrahent.Ulica:
                name = ResourceStrings.ResolveString(-1954514315);
                break;
            case Pelmeto.eImpKontrahent.NrDomu:
                name = ResourceStrings.ResolveString(-1954514367);
                break;
            case Pelmeto.eImpKontrahent.NrLokalu:
                name = ResourceStrings.ResolveString(-1954514337);
                break;
            case Pelmeto.eImpKontrahent.KodPocztowy:
                name = ResourceStrings.ResolveString(-1954514403);
                break;
            case Pelmeto.eImpKontrahent.Miejscowosc:
                name = ResourceStrings.ResolveString(-1954514442);
                break;
            case Pelmeto.eImpKontrahent.Wojewodztwo:
                name = ResourceStrings.ResolveString(-1954514523);
                break;
            case Pelmeto.eImpKontrahent.Panstwo:
                name = ResourceStrings.ResolveString(-1954514497);
                break;
            case Pelmeto.eImpKontrahent.Region:
                name = ResourceStrings.ResolveString(-1954514377);
                break;
            case Pelmeto.eImpKontrahent.StronaWww:
                name = ResourceStrings.ResolveString(-1954514430);
                break;
            case Pelmeto.eImpKontrahent.GaduGadu:
                name = ResourceStrings.ResolveString(-1954514620);
                break;
            case Pelmeto.eImpKontrahent.Skype:
                name = ResourceStrings.ResolveString(-1954514603);
                break;
            case Pelmeto.eImpKontrahent.Email:
                name = ResourceStrings.ResolveString(-1954517099);
                break;
            case Pelmeto.eImpKontrahent.Telefon:
                name = ResourceStrings.ResolveString(-1954514599);
                break;
            case Pelmeto.eImpKontrahent.Fax:
                name = ResourceStrings.ResolveString(-1954514641);
                break;
            case Pelmeto.eImpKontrahent.Grupa:
                name = ResourceStrings.ResolveString(-1954514639);
                break;
            case Pelmeto.eImpKontrahent.Nip:
                name = ResourceStrings.ResolveString(-1954514578);
                break;
            case Pelmeto.eImpKontrahent.Regon:
                name = ResourceStrings.ResolveString(-1954514534);
                break;
            case Pelmeto.eImpKontrahent.Pesel:
                name = ResourceStrings.ResolveString(-1954514576);
                break;
            case Pelmeto.eImpKontrahent.Cecha1:
                name = ResourceStrings.ResolveString(-1954514683);
                break;
            case Pelmeto.eImpKontrahent.Cecha2:
                name = ResourceStrings.ResolveString(-1954514677);
                break;
            case Pelmeto.eImpKontrahent.Cecha3:
                name = ResourceStrings.ResolveString(-1954514663);
                break;
            case Pelmeto.eImpKontrahent.BankNumer:
                name = ResourceStrings.ResolveString(-1954515513);
                break;
            case Pelmeto.eImpKontrahent.BankNazwa:
                name = ResourceStrings.ResolveString(-1954515432);
                break;
            case Pelmeto.eImpKontrahent.RabatPrzySrzed:
                name = ResourceStrings.ResolveString(-1954515548);
                break;
            case Pelmeto.eImpKontrahent.PoziomCenPrzySprzedazy:
                name = ResourceStrings.ResolveString(-1954515563);
                break;
            case Pelmeto.eImpKontrahent.Uwagi:
                name = ResourceStrings.ResolveString(-1954514101);
                break;
            case Pelmeto.eImpKontrahent.Zdjecie:
                name = ResourceStrings.ResolveString(-1954515636);
                break;
            case Pelmeto.eImpKontrahent.Pole1:
                name = ResourceStrings.ResolveString(-1954515621);
                break;
            case Pelmeto.eImpKontrahent.Pole2:
                name = ResourceStrings.ResolveString(-1954515654);
                break;
            case Pelmeto.eImpKontrahent.Pole3:
                name = ResourceStrings.ResolveString(-1954515739);
                break;
            case Pelmeto.eImpKontrahent.Pole4:
                name = ResourceStrings.ResolveString(-1954515772);
                break;
            case Pelmeto.eImpKontrahent.Pole5:
                name = ResourceStrings.ResolveString(-1954515801);
                break;
            case Pelmeto.eImpKontrahent.Pole6:
                name = ResourceStrings.ResolveString(-1954515834);
                break;
            case Pelmeto.eImpKontrahent.Pole7:
                name = ResourceStrings.ResolveString(-1954515871);
                break;
            case Pelmeto.eImpKontrahent.Pole8:
                name = ResourceStrings.ResolveString(-1954515904);
                break;
            case Pelmeto.eImpKontrahent.AdrDostNazwa:
                name = ResourceStrings.ResolveString(-1954514801);
                break;
            case Pelmeto.eImpKontrahent.AdrDostUlica:
                name = ResourceStrings.ResolveString(-1954514916);
                break;
            case Pelmeto.eImpKontrahent.AdrDostNrDomu:
                name = ResourceStrings.ResolveString(-1954514845);
                break;
            case Pelmeto.eImpKontrahent.AdrDostNrLokalu:
                name = ResourceStrings.ResolveString(-1954514879);
                break;
            case Pelmeto.eImpKontrahent.AdrDostKodPocztowy:
                name = ResourceStrings.ResolveString(-1954514705);
                break;
            case Pelmeto.eImpKontrahent.AdrDostMiejscowosc:
                name = ResourceStrings.ResolveString(-1954514744);
                break;
            case Pelmeto.eImpKontrahent.AdrDostWojewodztwo:
                name = ResourceStrings.ResolveString(-1954514960);
                break;
            case Pelmeto.eImpKontrahent.AdrDostPanstwo:
                name = ResourceStrings.ResolveString(-1954514911);
                break;
            case Pelmeto.eImpKontrahent.AdrKorNazwa:
                name = ResourceStrings.ResolveString(-1954515120);
                break;
            case Pelmeto.eImpKontrahent.AdrKorUlica:
                name = ResourceStrings.ResolveString(-1954515309);
                break;
            case Pelmeto.eImpKontrahent.AdrKorNrDomu:
                name = ResourceStrings.ResolveString(-1954515138);
                break;
            case Pelmeto.eImpKontrahent.AdrKorNrLokalu:
                name = ResourceStrings.ResolveString(-1954515226);
                break;
            case Pelmeto.eImpKontrahent.AdrKorKodPocztowy:
                name = ResourceStrings.ResolveString(-1954514990);
                break;
            case Pelmeto.eImpKontrahent.AdrKorMiejscowosc:
                name = ResourceStrings.ResolveString(-1954515071);
                break;
            case Pelmeto.eImpKontrahent.AdrKorWojewodztwo:
                name = ResourceStrings.ResolveString(-1954515335);
                break;
            case Pelmeto.eImpKontrahent.AdrKorPanstwo:
                name = ResourceStrings.ResolveString(-1954515256);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetFakturaFieldName(Pelmeto.eImpFaktura id)
    {
        // These names become DataTable column names in LoadImportMappings, so two fields resolving
        // to the same text would make Columns.Add throw DuplicateNameException there. Each
        // SymbolTw, IloscTw and CenaTw slot uses its own resource id. Values not listed return
        // string.Empty.
        string name;
        switch (id)
        {
            case Pelmeto.eImpFaktura.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522939);
                break;
            case Pelmeto.eImpFaktura.SymbolKh:
                name = ResourceStrings.ResolveString(-1954515933);
                break;
            case Pelmeto.eImpFaktura.SymbolTw1:
                name = ResourceStrings.ResolveString(-1954515910);
                break;
            case Pelmeto.eImpFaktura.SymbolTw2:
                name = ResourceStrings.ResolveString(-1954516001);
                break;
            case Pelmeto.eImpFaktura.SymbolTw3:
                name = ResourceStrings.ResolveString(-1954516112);
                break;
            case Pelmeto.eImpFaktura.SymbolTw4:
                name = ResourceStrings.ResolveString(-1954516203);
                break;
            case Pelmeto.eImpFaktura.SymbolTw5:
                name = ResourceStrings.ResolveString(-1954516306);
                break;
            case Pelmeto.eImpFaktura.SymbolTw6:
                name = ResourceStrings.ResolveString(-1954516413);
                break;
            case Pelmeto.eImpFaktura.SymbolTw7:
                name = ResourceStrings.ResolveString(-1954516508);
                break;
            case Pelmeto.eImpFaktura.SymbolTw8:
                name = ResourceStrings.ResolveString(-1954516551);
                break;
            case Pelmeto.eImpFaktura.SymbolTw9:
                name = ResourceStrings.ResolveString(-1954516654);
                break;
            case Pelmeto.eImpFaktura.SymbolTw10:
                name = ResourceStrings.ResolveString(-1954516745);
                break;
            case Pelmeto.eImpFaktura.IloscTw1:
                name = ResourceStrings.ResolveString(-1954516032);
                break;
            case Pelmeto.eImpFaktura.IloscTw2:
                name = ResourceStrings.ResolveString(-1954516123);
                break;
            case Pelmeto.eImpFaktura.IloscTw3:
                name = ResourceStrings.ResolveString(-1954516162);
                break;
            case Pelmeto.eImpFaktura.IloscTw4:
                name = ResourceStrings.ResolveString(-1954516269);
                break;
            case Pelmeto.eImpFaktura.IloscTw5:
                name = ResourceStrings.ResolveString(-1954516364);
                break;
            case Pelmeto.eImpFaktura.IloscTw6:
                name = ResourceStrings.ResolveString(-1954516471);
                break;
            case Pelmeto.eImpFaktura.IloscTw7:
                name = ResourceStrings.ResolveString(-1954516574);
                break;
            case Pelmeto.eImpFaktura.IloscTw8:
                name = ResourceStrings.ResolveString(-1954516665);
                break;
            case Pelmeto.eImpFaktura.IloscTw9:
                name = ResourceStrings.ResolveString(-1954516712);
                break;
            case Pelmeto.eImpFaktura.IloscTw10:
                name = ResourceStrings.ResolveString(-1954516802);
                break;
            case Pelmeto.eImpFaktura.CenaTw1:
                name = ResourceStrings.ResolveString(-1954515977);
                break;
            case Pelmeto.eImpFaktura.CenaTw2:
                name = ResourceStrings.ResolveString(-1954516088);
                break;
            case Pelmeto.eImpFaktura.CenaTw3:
                name = ResourceStrings.ResolveString(-1954516179);
                break;
            case Pelmeto.eImpFaktura.CenaTw4:
                name = ResourceStrings.ResolveString(-1954516282);
                break;
            case Pelmeto.eImpFaktura.CenaTw5:
                name = ResourceStrings.ResolveString(-1954516325);
                break;
            case Pelmeto.eImpFaktura.CenaTw6:
                name = ResourceStrings.ResolveString(-1954516420);
                break;
            case Pelmeto.eImpFaktura.CenaTw7:
                name = ResourceStrings.ResolveString(-1954516527);
                break;
            case Pelmeto.eImpFaktura.CenaTw8:
                name = ResourceStrings.ResolveString(-1954516630);
                break;
            case Pelmeto.eImpFaktura.CenaTw9:
                name = ResourceStrings.ResolveString(-1954516721);
                break;
            case Pelmeto.eImpFaktura.CenaTw10:
                name = ResourceStrings.ResolveString(-1954516830);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetTowaryFieldName(Pelmeto.eImpTowary id)
    {
        // Most cases resolve a fixed label. The Skladnik and IloscSkladnika ranges instead append
        // a component number, computed from the enum value, to one shared prefix. Values not
        // matched by any case label return string.Empty.
        string name;
        switch (id)
        {
            case Pelmeto.eImpTowary.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522939);
                break;
            case Pelmeto.eImpTowary.Symbol:
                name = ResourceStrings.ResolveString(-1954514301);
                break;
            case Pelmeto.eImpTowary.Nazwa:
                name = ResourceStrings.ResolveString(-1954526311);
                break;
            case Pelmeto.eImpTowary.StanMin:
                name = ResourceStrings.ResolveString(-1954543084);
                break;
            case Pelmeto.eImpTowary.Opis:
                name = ResourceStrings.ResolveString(-1954514180);
                break;
            case Pelmeto.eImpTowary.Uwagi:
                name = ResourceStrings.ResolveString(-1954514101);
                break;
            case Pelmeto.eImpTowary.Rodzaj:
                name = ResourceStrings.ResolveString(-1954515435);
                break;
            case Pelmeto.eImpTowary.JednMiaryPodst:
                name = ResourceStrings.ResolveString(-1954516960);
                break;
            case Pelmeto.eImpTowary.JednMiarySprzed:
                name = ResourceStrings.ResolveString(-1954542898);
                break;
            case Pelmeto.eImpTowary.JednMiaryZakup:
                name = ResourceStrings.ResolveString(-1954542965);
                break;
            case Pelmeto.eImpTowary.StawkaVatSprzedazy:
                name = ResourceStrings.ResolveString(-1954516841);
                break;
            case Pelmeto.eImpTowary.StawkaVatZakupu:
                name = ResourceStrings.ResolveString(-1954516924);
                break;
            case Pelmeto.eImpTowary.Pkwiu:
                name = ResourceStrings.ResolveString(-1954516900);
                break;
            case Pelmeto.eImpTowary.Masa:
                name = ResourceStrings.ResolveString(-1954543041);
                break;
            case Pelmeto.eImpTowary.Objetosc:
                name = ResourceStrings.ResolveString(-1954543026);
                break;
            case Pelmeto.eImpTowary.Grupa:
                name = ResourceStrings.ResolveString(-1954514639);
                break;
            case Pelmeto.eImpTowary.Cecha1:
                name = ResourceStrings.ResolveString(-1954514683);
                break;
            case Pelmeto.eImpTowary.Cecha2:
                name = ResourceStrings.ResolveString(-1954514677);
                break;
            case Pelmeto.eImpTowary.Cecha3:
                name = ResourceStrings.ResolveString(-1954514663);
                break;
            case Pelmeto.eImpTowary.KodPLU:
                name = ResourceStrings.ResolveString(-1954542785);
                break;
            case Pelmeto.eImpTowary.KodKreskowyPodst:
                name = ResourceStrings.ResolveString(-1954542835);
                break;
            case Pelmeto.eImpTowary.OtwartaCenaWKasie:
                name = ResourceStrings.ResolveString(-1954542877);
                break;
            case Pelmeto.eImpTowary.NazwaTowaru:
                name = ResourceStrings.ResolveString(-1954542738);
                break;
            case Pelmeto.eImpTowary.Cena1Netto:
                name = ResourceStrings.ResolveString(-1954541661);
                break;
            case Pelmeto.eImpTowary.Cena1Brutto:
                name = ResourceStrings.ResolveString(-1954541636);
                break;
            case Pelmeto.eImpTowary.Cena1Narzut:
                name = ResourceStrings.ResolveString(-1954542037);
                break;
            case Pelmeto.eImpTowary.Cena1Marza:
                name = ResourceStrings.ResolveString(-1954542234);
                break;
            case Pelmeto.eImpTowary.Cena2Netto:
                name = ResourceStrings.ResolveString(-1954541688);
                break;
            case Pelmeto.eImpTowary.Cena2Brutto:
                name = ResourceStrings.ResolveString(-1954541723);
                break;
            case Pelmeto.eImpTowary.Cena2Narzut:
                name = ResourceStrings.ResolveString(-1954542073);
                break;
            case Pelmeto.eImpTowary.Cena2Marza:
                name = ResourceStrings.ResolveString(-1954542265);
                break;
            case Pelmeto.eImpTowary.Cena3Netto:
                name = ResourceStrings.ResolveString(-1954541711);
                break;
            case Pelmeto.eImpTowary.Cena3Brutto:
                name = ResourceStrings.ResolveString(-1954541758);
                break;
            case Pelmeto.eImpTowary.Cena3Narzut:
                name = ResourceStrings.ResolveString(-1954542061);
                break;
            case Pelmeto.eImpTowary.Cena3Marza:
                name = ResourceStrings.ResolveString(-1954542300);
                break;
            case Pelmeto.eImpTowary.Cena4Netto:
                name = ResourceStrings.ResolveString(-1954541730);
                break;
            case Pelmeto.eImpTowary.Cena4Brutto:
                name = ResourceStrings.ResolveString(-1954541781);
                break;
            case Pelmeto.eImpTowary.Cena4Narzut:
                name = ResourceStrings.ResolveString(-1954542097);
                break;
            case Pelmeto.eImpTowary.Cena4Marza:
                name = ResourceStrings.ResolveString(-1954542331);
                break;
            case Pelmeto.eImpTowary.Cena5Netto:
                name = ResourceStrings.ResolveString(-1954541817);
                break;
            case Pelmeto.eImpTowary.Cena5Brutto:
                name = ResourceStrings.ResolveString(-1954541808);
                break;
            case Pelmeto.eImpTowary.Cena5Narzut:
                name = ResourceStrings.ResolveString(-1954542085);
                break;
            case Pelmeto.eImpTowary.Cena5Marza:
                name = ResourceStrings.ResolveString(-1954542310);
                break;
            case Pelmeto.eImpTowary.Cena6Netto:
                name = ResourceStrings.ResolveString(-1954541844);
                break;
            case Pelmeto.eImpTowary.Cena6Brutto:
                name = ResourceStrings.ResolveString(-1954541831);
                break;
            case Pelmeto.eImpTowary.Cena6Narzut:
                name = ResourceStrings.ResolveString(-1954542121);
                break;
            case Pelmeto.eImpTowary.Cena6Marza:
                name = ResourceStrings.ResolveString(-1954542341);
                break;
            case Pelmeto.eImpTowary.Cena7Netto:
                name = ResourceStrings.ResolveString(-1954541867);
                break;
            case Pelmeto.eImpTowary.Cena7Brutto:
                name = ResourceStrings.ResolveString(-1954541914);
                break;
            case Pelmeto.eImpTowary.Cena7Marza:
                name = ResourceStrings.ResolveString(-1954542376);
                break;
            case Pelmeto.eImpTowary.Cena8Netto:
                name = ResourceStrings.ResolveString(-1954541902);
                break;
            case Pelmeto.eImpTowary.Cena8Brutto:
                name = ResourceStrings.ResolveString(-1954541937);
                break;
            case Pelmeto.eImpTowary.Cena8Narzut:
                name = ResourceStrings.ResolveString(-1954542173);
                break;
            case Pelmeto.eImpTowary.Cena8Marza:
                name = ResourceStrings.ResolveString(-1954542407);
                break;
            case Pelmeto.eImpTowary.Cena9Netto:
                name = ResourceStrings.ResolveString(-1954541925);
                break;
            case Pelmeto.eImpTowary.Cena9Brutto:
                name = ResourceStrings.ResolveString(-1954541964);
                break;
            case Pelmeto.eImpTowary.Cena9Narzut:
                name = ResourceStrings.ResolveString(-1954542145);
                break;
            case Pelmeto.eImpTowary.Cena9Marza:
                name = ResourceStrings.ResolveString(-1954542434);
                break;
            case Pelmeto.eImpTowary.Cena10Netto:
                name = ResourceStrings.ResolveString(-1954542016);
                break;
            case Pelmeto.eImpTowary.Cena10Brutto:
                name = ResourceStrings.ResolveString(-1954541988);
                break;
            case Pelmeto.eImpTowary.Cena10Narzut:
                name = ResourceStrings.ResolveString(-1954542197);
                break;
            case Pelmeto.eImpTowary.Cena10Marza:
                name = ResourceStrings.ResolveString(-1954542465);
                break;
            case Pelmeto.eImpTowary.CenaWWalucie:
                name = ResourceStrings.ResolveString(-1954542498);
                break;
            case Pelmeto.eImpTowary.Waluta:
                name = ResourceStrings.ResolveString(-1954542539);
                break;
            case Pelmeto.eImpTowary.KursWaluty:
                name = ResourceStrings.ResolveString(-1954542536);
                break;
            case Pelmeto.eImpTowary.DataKursuWaluty:
                name = ResourceStrings.ResolveString(-1954542582);
                break;
            case Pelmeto.eImpTowary.CenaKartotekowa:
                name = ResourceStrings.ResolveString(-1954541622);
                break;
            case Pelmeto.eImpTowary.PrzeniesSumeImportuDoCenyKart:
                name = ResourceStrings.ResolveString(-1954542622);
                break;
            case Pelmeto.eImpTowary.PrzeliczCenyWgCenyKart:
                name = ResourceStrings.ResolveString(-1954542713);
                break;
            case Pelmeto.eImpTowary.JednMiaryDodatkNazwa:
                name = ResourceStrings.ResolveString(-1954516989);
                break;
            case Pelmeto.eImpTowary.JednMiaryDodatkPrzelicz:
                name = ResourceStrings.ResolveString(-1954541597);
                break;
            case Pelmeto.eImpTowary.SymbolDost:
                name = ResourceStrings.ResolveString(-1954543156);
                break;
            case Pelmeto.eImpTowary.DostawcaPodst:
                name = ResourceStrings.ResolveString(-1954543133);
                break;
            case Pelmeto.eImpTowary.CzasDostawy:
                name = ResourceStrings.ResolveString(-1954543187);
                break;
            case Pelmeto.eImpTowary.AdresWww:
                name = ResourceStrings.ResolveString(-1954543216);
                break;
            case Pelmeto.eImpTowary.Zdjecie:
                name = ResourceStrings.ResolveString(-1954515636);
                break;
            case Pelmeto.eImpTowary.PozDoSklepuIntern:
                name = ResourceStrings.ResolveString(-1954543264);
                break;
            case Pelmeto.eImpTowary.PozDoSerwisuAukc:
                name = ResourceStrings.ResolveString(-1954543282);
                break;
            case Pelmeto.eImpTowary.Pole1:
                name = ResourceStrings.ResolveString(-1954515621);
                break;
            case Pelmeto.eImpTowary.Pole2:
                name = ResourceStrings.ResolveString(-1954515654);
                break;
            case Pelmeto.eImpTowary.Pole3:
                name = ResourceStrings.ResolveString(-1954515739);
                break;
            case Pelmeto.eImpTowary.Pole4:
                name = ResourceStrings.ResolveString(-1954515772);
                break;
            case Pelmeto.eImpTowary.Pole5:
                name = ResourceStrings.ResolveString(-1954515801);
                break;
            case Pelmeto.eImpTowary.Pole6:
                name = ResourceStrings.ResolveString(-1954515834);
                break;
            case Pelmeto.eImpTowary.Pole7:
                name = ResourceStrings.ResolveString(-1954515871);
                break;
            case Pelmeto.eImpTowary.Pole8:
                name = ResourceStrings.ResolveString(-1954515904);
                break;
            case Pelmeto.eImpTowary.Skladnik1:
            case Pelmeto.eImpTowary.Skladnik2:
            case Pelmeto.eImpTowary.Skladnik3:
            case Pelmeto.eImpTowary.Skladnik4:
            case Pelmeto.eImpTowary.Skladnik5:
            case Pelmeto.eImpTowary.Skladnik6:
            case Pelmeto.eImpTowary.Skladnik7:
            case Pelmeto.eImpTowary.Skladnik8:
            case Pelmeto.eImpTowary.Skladnik9:
            case Pelmeto.eImpTowary.Skladnik10:
            case Pelmeto.eImpTowary.Skladnik11:
            case Pelmeto.eImpTowary.Skladnik12:
            case Pelmeto.eImpTowary.Skladnik13:
            case Pelmeto.eImpTowary.Skladnik14:
            case Pelmeto.eImpTowary.Skladnik15:
            case Pelmeto.eImpTowary.Skladnik16:
            case Pelmeto.eImpTowary.Skladnik17:
            case Pelmeto.eImpTowary.Skladnik18:
            case Pelmeto.eImpTowary.Skladnik19:
            case Pelmeto.eImpTowary.Skladnik20:
            case Pelmeto.eImpTowary.Skladnik21:
            case Pelmeto.eImpTowary.Skladnik22:
            case Pelmeto.eImpTowary.Skladnik23:
            case Pelmeto.eImpTowary.Skladnik24:
            case Pelmeto.eImpTowary.Skladnik25:
            case Pelmeto.eImpTowary.Skladnik26:
            case Pelmeto.eImpTowary.Skladnik27:
            case Pelmeto.eImpTowary.Skladnik28:
            case Pelmeto.eImpTowary.Skladnik29:
            case Pelmeto.eImpTowary.Skladnik30:
            case Pelmeto.eImpTowary.Skladnik31:
            case Pelmeto.eImpTowary.Skladnik32:
            case Pelmeto.eImpTowary.Skladnik33:
            case Pelmeto.eImpTowary.Skladnik34:
            case Pelmeto.eImpTowary.Skladnik35:
            case Pelmeto.eImpTowary.Skladnik36:
            case Pelmeto.eImpTowary.Skladnik37:
            case Pelmeto.eImpTowary.Skladnik38:
            case Pelmeto.eImpTowary.Skladnik39:
            case Pelmeto.eImpTowary.Skladnik40:
                // The number is derived from the enum value itself, so it stays right only while
                // the Skladnik members keep the spacing this formula expects. With integer
                // division, 701 gives 0/2 + 1 = 1, 703 gives 2/2 + 1 = 2 and 705 gives 3. The int
                // is appended directly after the resolved prefix, with no separator.
                name = ResourceStrings.ResolveString(-1954543318) + (((int)id - 701) / 2 + 1);
                break;
            case Pelmeto.eImpTowary.IloscSkladnika1:
            case Pelmeto.eImpTowary.IloscSkladnika2:
            case Pelmeto.eImpTowary.IloscSkladnika3:
            case Pelmeto.eImpTowary.IloscSkladnika4:
            case Pelmeto.eImpTowary.IloscSkladnika5:
            case Pelmeto.eImpTowary.IloscSkladnika6:
            case Pelmeto.eImpTowary.IloscSkladnika7:
            case Pelmeto.eImpTowary.IloscSkladnika8:
            case Pelmeto.eImpTowary.IloscSkladnika9:
            case Pelmeto.eImpTowary.IloscSkladnika10:
            case Pelmeto.eImpTowary.IloscSkladnika11:
            case Pelmeto.eImpTowary.IloscSkladnika12:
            case Pelmeto.eImpTowary.IloscSkladnika13:
            case Pelmeto.eImpTowary.IloscSkladnika14:
            case Pelmeto.eImpTowary.IloscSkladnika15:
            case Pelmeto.eImpTowary.IloscSkladnika16:
            case Pelmeto.eImpTowary.IloscSkladnika17:
            case Pelmeto.eImpTowary.IloscSkladnika18:
            case Pelmeto.eImpTowary.IloscSkladnika19:
            case Pelmeto.eImpTowary.IloscSkladnika20:
            case Pelmeto.eImpTowary.IloscSkladnika21:
            case Pelmeto.eImpTowary.IloscSkladnika22:
            case Pelmeto.eImpTowary.IloscSkladnika23:
            case Pelmeto.eImpTowary.IloscSkladnika24:
            case Pelmeto.eImpTowary.IloscSkladnika25:
            case Pelmeto.eImpTowary.IloscSkladnika26:
            case Pelmeto.eImpTowary.IloscSkladnika27:
            case Pelmeto.eImpTowary.IloscSkladnika28:
            case Pelmeto.eImpTowary.IloscSkladnika29:
            case Pelmeto.eImpTowary.IloscSkladnika30:
            case Pelmeto.eImpTowary.IloscSkladnika31:
            case Pelmeto.eImpTowary.IloscSkladnika32:
            case Pelmeto.eImpTowary.IloscSkladnika33:
            case Pelmeto.eImpTowary.IloscSkladnika34:
            case Pelmeto.eImpTowary.IloscSkladnika35:
            case Pelmeto.eImpTowary.IloscSkladnika36:
            case Pelmeto.eImpTowary.IloscSkladnika37:
            case Pelmeto.eImpTowary.IloscSkladnika38:
            case Pelmeto.eImpTowary.IloscSkladnika39:
            case Pelmeto.eImpTowary.IloscSkladnika40:
                // Uses the same formula shifted by one. A value of 702 gives 0/2 + 1 = 1, 704
                // gives 2 and 706 gives 3. When the two ranges interleave on odd and even values,
                // each quantity label carries the same number as its component label above.
                name = ResourceStrings.ResolveString(-1954543331) + (((int)id - 702) / 2 + 1);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }

    /// <summary>
    /// Zwraca nazwę systemową dla podanego typu obiektu.
    /// </summary>
    /// <param name="id">Enum z typem obiektu.</param>
    static public string GetSourceDescription(ImportTarget id)
    {
        // Unlike GetSourceName, NieWybrano has its own text here. Thumb and Excel use resource ids
        // different from that method's, so a target's description and its system name are separate
        // strings. Other values return string.Empty.
        string name;
        switch (id)
        {
            case ImportTarget.NieWybrano:
                name = ResourceStrings.ResolveString(-1954522833);
                break;
            case ImportTarget.Thumb:
                name = ResourceStrings.ResolveString(-1954543366);
                break;
            case ImportTarget.Excel:
                name = ResourceStrings.ResolveString(-1954543427);
                break;
            default:
                name = string.Empty;
                break;
        }
        return name;
    }


    /// <summary>
    /// Zwraca obiekt na podstawie przekazanej kolumny docelowej z importera faktur.
    /// </summary>
    static public object GetMappedValue(ColumnMapping mapping, DataTable dt, int row)
    {
        // Col1 and Col2 are 1-based source column numbers and row is a 1-based row number, hence
        // the - 1 on each index. A column number of 0 or less leaves that part an empty string.
        // Example: Col1 = 3 and row = 2 read dt.Rows[1][2]. An index outside the table throws
        // IndexOutOfRangeException, and a DBNull cell becomes an empty string through ToString.
        string stringCol1 = string.Empty;
        string stringCol2 = string.Empty;
        if (mapping.Col1 > 0)
        {
            stringCol1 = dt.Rows[row - 1][mapping.Col1 - 1].ToString().Trim();
        }
        if (mapping.Col2 > 0)
        {
            stringCol2 = dt.Rows[row - 1][mapping.Col2 - 1].ToString().Trim();
        }
        // The field type from GetFakturaFieldType decides how the fixed texts and the two cells
        // are combined. result starts as string.Empty and stays so if no branch matches.
        Type iType = GetFakturaFieldType((Pelmeto.eImpFaktura)mapping.IdPola);
        object result = string.Empty;
        if (iType == typeof(string))
        {
            // Text fields join the parts in the order Text1, cell 1, Text2, cell 2, Text3.
            // Example: Text1 = A-, cell 1 = 12, Text2 = /, an empty cell 2 and an empty Text3 give
            // A-12/.
            result = mapping.Text1 + stringCol1 + mapping.Text2 + stringCol2 + mapping.Text3;
        }
        else if (iType == typeof(decimal))
        {
            // Decimal fields add the parts numerically instead of joining them. Each piece goes
            // through PropertyNames.ObjectToDecimal separately, so with Text1 = 10 and a cell of 5
            // the result is their sum, 15, rather than the text 105, provided the converter parses
            // both.
            result = PropertyNames.ObjectToDecimal(mapping.Text1) + PropertyNames.ObjectToDecimal(stringCol1)
                + PropertyNames.ObjectToDecimal(mapping.Text2) + PropertyNames.ObjectToDecimal(stringCol2) + PropertyNames.ObjectToDecimal(mapping.Text3);
        }
        else if (iType == typeof(bool))
        {
            // Only the first cell is used here and in the DateTime branch. The fixed texts and the
            // second cell are ignored.
            result = PropertyNames.StrToBool(stringCol1);
        }
        else if (iType == typeof(int))
        {
            // Int fields are summed piece by piece like decimals, through
            // PropertyNames.ObjectToInt.
            result = PropertyNames.ObjectToInt(mapping.Text1) + PropertyNames.ObjectToInt(stringCol1)
                + PropertyNames.ObjectToInt(mapping.Text2) + PropertyNames.ObjectToInt(stringCol2) + PropertyNames.ObjectToInt(mapping.Text3);
        }
        else if (iType == typeof(DateTime))
        {
            result = PropertyNames.StrToDateTime(stringCol1);
        }
        return result;
    }

    /// <summary>
    /// Zwraca typ wybranego celu faktury.
    /// </summary>
    static public Type GetFakturaFieldType(Pelmeto.eImpFaktura field)
    {
        // Only the IloscTw and CenaTw slots are numeric; SymbolKh, the SymbolTw slots, NieWybrano
        // and any other value are string. LoadImportMappings uses this as the DataColumn type, and
        // GetMappedValue uses it to choose between concatenation and summation, so changing a case
        // changes both. ValidateFakturaValue unboxes the numeric slots as decimal, which depends
        // on this typing.
        Type type;
        switch (field)
        {
            case Pelmeto.eImpFaktura.IloscTw1:
            case Pelmeto.eImpFaktura.CenaTw1:
            case Pelmeto.eImpFaktura.IloscTw2:
            case Pelmeto.eImpFaktura.CenaTw2:
            case Pelmeto.eImpFaktura.IloscTw3:
            case Pelmeto.eImpFaktura.CenaTw3:
            case Pelmeto.eImpFaktura.IloscTw4:
            case Pelmeto.eImpFaktura.CenaTw4:
            case Pelmeto.eImpFaktura.IloscTw5:
            case Pelmeto.eImpFaktura.CenaTw5:
            case Pelmeto.eImpFaktura.IloscTw6:
            case Pelmeto.eImpFaktura.CenaTw6:
            case Pelmeto.eImpFaktura.IloscTw7:
            case Pelmeto.eImpFaktura.CenaTw7:
            case Pelmeto.eImpFaktura.IloscTw8:
            case Pelmeto.eImpFaktura.CenaTw8:
            case Pelmeto.eImpFaktura.IloscTw9:
            case Pelmeto.eImpFaktura.CenaTw9:
            case Pelmeto.eImpFaktura.IloscTw10:
            case Pelmeto.eImpFaktura.CenaTw10:
                type = typeof(decimal);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }

    // Importer Faktur
    /// <summary>
    /// Sprawdza poprawność danych we wszystkich wierszach tabeli.
    /// </summary>
    static public bool ValidateGridTable(DevExpress.XtraGrid.GridControl table)
    {
        // DataSource must be a DataTable. With any other source the as-cast yields null and the
        // loop throws NullReferenceException. Every row is checked even after a failure so each
        // bad row gets its column errors set. The result is false if any row failed and true for
        // an empty table.
        DataTable dt = table.DataSource as DataTable;
        bool isValid = true;
        foreach (DataRow dr in dt.Rows)
        {
            if (ValidateFakturaRow(dr) == false)
            {
                isValid = false;
            }
        }
        return isValid;
    }

    /// <summary>
    /// Sprawdza poprawność danych w aktualnym wierszu faktury.
    /// </summary>
    static public bool ValidateFakturaRow(DataRow dr)
    {
        // Clearing first removes marks left by an earlier check, so a corrected cell loses its
        // error. Only the SymbolKh and SymbolTw columns are looked up in the database here. The
        // price and quantity minimums are applied by ValidateFakturaValue through
        // ValidateFakturaColumns instead.
        bool result = true;
        dr.ClearErrors();
        foreach (DataColumn dc in dr.Table.Columns)
        {
            string error = string.Empty;
            object vObj = dr[dc];
            // The field id comes from AutoIncrementSeed, where LoadImportMappings stores it. The
            // long seed is narrowed to int before the enum cast, and columns whose seed matches
            // none of the cases below are skipped.
            Pelmeto.eImpFaktura dcEnum = (Pelmeto.eImpFaktura)(int)dc.AutoIncrementSeed;
            switch (dcEnum)
            {
                case Pelmeto.eImpFaktura.SymbolKh:
                    // The cell is cast straight to string, so a DBNull or non-string value throws
                    // InvalidCastException. A lookup result of 0 is treated as not found, and the
                    // lookup runs even when the symbol is empty.
                    int idKh = DocumentUtils.tab.GetIdKhBySymbol((string)vObj);
                    if (idKh == 0)
                    {
                        // The message puts the offending value between two resource texts, so the
                        // user sees which symbol failed. ValidateFakturaValue builds the same text
                        // for the same case.
                        error = ResourceStrings.ResolveString(-1954543471) + vObj + ResourceStrings.ResolveString(-1954526661);
                    }
                    break;
                case Pelmeto.eImpFaktura.SymbolTw1:
                case Pelmeto.eImpFaktura.SymbolTw2:
                case Pelmeto.eImpFaktura.SymbolTw3:
                case Pelmeto.eImpFaktura.SymbolTw4:
                case Pelmeto.eImpFaktura.SymbolTw5:
                case Pelmeto.eImpFaktura.SymbolTw6:
                case Pelmeto.eImpFaktura.SymbolTw7:
                case Pelmeto.eImpFaktura.SymbolTw8:
                case Pelmeto.eImpFaktura.SymbolTw9:
                case Pelmeto.eImpFaktura.SymbolTw10:
                    // Empty product slots pass without a lookup, so unused SymbolTw columns raise
                    // no error. A non-empty value must resolve through GetIdTowaruBySymbolOrNazwa,
                    // where 0 means no match.
                    if(((string)vObj).Length > 0)
                    { 
                        int idTw = DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa((string)vObj);
                        if (idTw == 0)
                        {
                            error = ResourceStrings.ResolveString(-1954543502) + vObj + ResourceStrings.ResolveString(-1954526661);
                        }
                    }
                    break;
            }
            // Each case writes at most one message, so a column gets at most one error. Any error
            // makes the row result false, while the loop goes on to mark the remaining columns.
            if (error.Length > 0)
            {
                dr.SetColumnError(dc, error);
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Sprawdza wymagane warunki poszczególnych danych.
    /// </summary>
    static private string CheckAllowedValues(object vObj, List<string> format)
    {
        // The input is trimmed and lower-cased, and each allowed entry is only lower-cased, both
        // by the current culture. The loop does not stop on a match because it also builds the
        // full allowed list for the message. Example: entries A and B with input " b " match and
        // return string.Empty. The input C returns the resource prefix followed by A, the
        // separator and B. vObj must be a string, or the cast throws.
        string vString = (string)vObj;
        bool notFound = true;
        string allowedList = string.Empty;
        foreach (string sStr in format)
        {
            if (allowedList.Length > 0)
            {
                // The separator goes before every entry except the first, so the list has no
                // leading or trailing separator.
                allowedList += ResourceStrings.ResolveString(-1954525659);
            }
            allowedList += sStr;
            if (vString.Trim().ToLower().Equals(sStr.ToLower()))
            {
                notFound = false;
            }
        }
        string result;
        if (notFound)
        {
            // When nothing matched, the message is the prefix plus the whole allowed list. An
            // empty format list always ends here, with nothing after the prefix.
            result = ResourceStrings.ResolveString(-1954543553) + allowedList;
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// Sprawdza wymagane warunki poszczególnych danych.
    /// </summary>
    static private string CheckTextLength(object vObj, int minLiczba, int maxLiczba)
    {
        // Bounds are inclusive. With 1 and 20, lengths 1 to 20 pass, an empty string fails the
        // minimum and 21 characters fail the maximum. vObj must be a string: DBNull throws
        // InvalidCastException and null throws NullReferenceException on Length.
        string vString = (string)vObj;
        string result = string.Empty;
        if (vString.Length > maxLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543638) + maxLiczba + ResourceStrings.ResolveString(-1954543683);
        }
        if (vString.Length < minLiczba)
        {
            // This test runs after the maximum test and overwrites its result, so when both fail,
            // which needs minLiczba > maxLiczba, the minimum message wins. Both messages end with
            // the same closing text.
            result = ResourceStrings.ResolveString(-1954543742) + minLiczba + ResourceStrings.ResolveString(-1954543683);
        }
        return result;
    }

    /// <summary>
    /// Sprawdza wymagane warunki poszczególnych danych.
    /// </summary>
    static private string CheckIntRange(object vObj, int minLiczba, int maxLiczba)
    {
        // Unboxing with (int) needs a boxed int exactly, so a long, decimal, string or DBNull cell
        // throws InvalidCastException. Bounds are inclusive, and the maximum is tested first.
        // Example: a KodPLU of 1000000 against 0..999999 returns the maximum message with 999999
        // appended.
        int vInt = (int)vObj;
        string result;
        if (vInt > maxLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543787) + maxLiczba;
        }
        else if (vInt < minLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543844) + minLiczba;
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// Sprawdza wymagane warunki poszczególnych danych.
    /// </summary>
    static private string CheckDecimalRange(object vObj, decimal minLiczba, decimal maxLiczba)
    {
        // Uses the same order and inclusive bounds as CheckIntRange, but the cell must hold a
        // boxed decimal; a double or int throws InvalidCastException. The bound, not the offending
        // value, is formatted with a resource format string and appended. Example: against
        // 0..99.99 a margin of 99.99 passes and 100 fails.
        decimal vDecimal = (decimal)vObj;
        string result;
        if (vDecimal > maxLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543787) + maxLiczba.ToString(ResourceStrings.ResolveString(-1954543967));
        }
        else if (vDecimal < minLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543844) + minLiczba.ToString(ResourceStrings.ResolveString(-1954543967));
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// Sprawdza wymagane warunki poszczególnych danych.
    /// </summary>
    static private string CheckDecimalMin(object vObj, decimal minLiczba)
    {
        // Only an inclusive lower bound is checked, with the same message and format as the
        // minimum branch of CheckDecimalRange. Example: with 0.01, a price of 0.01 passes and
        // 0.005 fails.
        decimal vDecimal = (decimal)vObj;
        string result;
        if (vDecimal < minLiczba)
        {
            result = ResourceStrings.ResolveString(-1954543844) + minLiczba.ToString(ResourceStrings.ResolveString(-1954543967));
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    // Importer kontrahentów
    /// <summary>
    /// Zwraca wartość podanego typu obiektu dla poszczególnych pildowów.
    /// </summary>
    static public string ValidateKontrahentValue(Pelmeto.eImpKontrahent field, object vObj)
    {
        // Returns string.Empty when the value passes or the field has no rule, so callers test
        // Length > 0 for an error. Each case applies one check, and the limits are inclusive
        // maximum lengths in characters; only Symbol also needs at least one character. Example: a
        // Pesel of 12 characters exceeds 11 and returns the maximum-length message.
        string result = string.Empty;
        switch (field)
        {
            case Pelmeto.eImpKontrahent.Symbol:
                result = CheckTextLength(vObj, 1, 20);
                break;
            case Pelmeto.eImpKontrahent.Typ:
                // Typ and Rodzaj accept only the listed resource texts, compared
                // case-insensitively after trimming the input. The lists are rebuilt on every
                // call. One entry is common to both and to the product Rodzaj list in
                // ValidateTowaryValue.
                result = CheckAllowedValues(vObj, new List<string> { ResourceStrings.ResolveString(-1954543960), ResourceStrings.ResolveString(-1954543940), ResourceStrings.ResolveString(-1954543996), ResourceStrings.ResolveString(-1954543992) });
                break;
            case Pelmeto.eImpKontrahent.Rodzaj:
                result = CheckAllowedValues(vObj, new List<string> { ResourceStrings.ResolveString(-1954543984), ResourceStrings.ResolveString(-1954544024), ResourceStrings.ResolveString(-1954544014), ResourceStrings.ResolveString(-1954544061), 
                                                    ResourceStrings.ResolveString(-1954544053), ResourceStrings.ResolveString(-1954543992) });
                break;
            case Pelmeto.eImpKontrahent.Nazwa:
            case Pelmeto.eImpKontrahent.Nazwisko:
                // Nazwa and Nazwisko allow up to 51 characters, one more than the 50-character
                // fields below.
                result = CheckTextLength(vObj, 0, 51);
                break;
            case Pelmeto.eImpKontrahent.Imie:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpKontrahent.NazwaPelna:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.Nip:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpKontrahent.Regon:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpKontrahent.Pesel:
                result = CheckTextLength(vObj, 0, 11);
                break;
            case Pelmeto.eImpKontrahent.Ulica:
                result = CheckTextLength(vObj, 0, 60);
                break;
            case Pelmeto.eImpKontrahent.NrDomu:
            case Pelmeto.eImpKontrahent.NrLokalu:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpKontrahent.KodPocztowy:
                result = CheckTextLength(vObj, 0, 8);
                break;
            case Pelmeto.eImpKontrahent.Miejscowosc:
                result = CheckTextLength(vObj, 0, 40);
                break;
            case Pelmeto.eImpKontrahent.Wojewodztwo:
            case Pelmeto.eImpKontrahent.Region:
            case Pelmeto.eImpKontrahent.Panstwo:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.AdrKorUlica:
            case Pelmeto.eImpKontrahent.AdrDostUlica:
                result = CheckTextLength(vObj, 0, 60);
                break;
            case Pelmeto.eImpKontrahent.AdrKorNrDomu:
            case Pelmeto.eImpKontrahent.AdrKorNrLokalu:
            case Pelmeto.eImpKontrahent.AdrDostNrDomu:
            case Pelmeto.eImpKontrahent.AdrDostNrLokalu:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpKontrahent.AdrKorKodPocztowy:
            case Pelmeto.eImpKontrahent.AdrDostKodPocztowy:
                result = CheckTextLength(vObj, 0, 8);
                break;
            case Pelmeto.eImpKontrahent.AdrKorMiejscowosc:
            case Pelmeto.eImpKontrahent.AdrDostMiejscowosc:
                result = CheckTextLength(vObj, 0, 40);
                break;
            case Pelmeto.eImpKontrahent.AdrKorWojewodztwo:
            case Pelmeto.eImpKontrahent.AdrKorPanstwo:
            case Pelmeto.eImpKontrahent.AdrDostWojewodztwo:
            case Pelmeto.eImpKontrahent.AdrDostPanstwo:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.Email:
            case Pelmeto.eImpKontrahent.Skype:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.Telefon:
            case Pelmeto.eImpKontrahent.Fax:
                result = CheckTextLength(vObj, 0, 35);
                break;
            case Pelmeto.eImpKontrahent.StronaWww:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.GaduGadu:
                // GaduGadu is the only integer contractor field, as GetKontrahentType says. With
                // int.MaxValue as the maximum only the non-negative test can fail, and the cell
                // must be a boxed int or the unboxing throws.
                result = CheckIntRange(vObj, 0, int.MaxValue);
                break;
            case Pelmeto.eImpKontrahent.Grupa:
            case Pelmeto.eImpKontrahent.Cecha1:
            case Pelmeto.eImpKontrahent.Cecha2:
            case Pelmeto.eImpKontrahent.Cecha3:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.BankNumer:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.BankNazwa:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.RabatPrzySrzed:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.PoziomCenPrzySprzedazy:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpKontrahent.Uwagi:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.Zdjecie:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpKontrahent.Pole1:
            case Pelmeto.eImpKontrahent.Pole2:
            case Pelmeto.eImpKontrahent.Pole3:
            case Pelmeto.eImpKontrahent.Pole4:
            case Pelmeto.eImpKontrahent.Pole5:
            case Pelmeto.eImpKontrahent.Pole6:
            case Pelmeto.eImpKontrahent.Pole7:
            case Pelmeto.eImpKontrahent.Pole8:
                result = CheckTextLength(vObj, 0, 50);
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Sprawdza czy format danych jest zachowany.
    /// </summary>
    static public bool ValidateKontrahentColumns(DataRow dr)
    {
        // Clears old errors, then checks every column using the field id stored in its
        // AutoIncrementSeed. It sets a column error for each failure and keeps going, so every bad
        // cell is marked. Columns whose id has no rule pass, and a row with no errors returns
        // true.
        bool result = true;
        string error = string.Empty;
        dr.ClearErrors();
        foreach (DataColumn dc in dr.Table.Columns)
        {
            error = ValidateKontrahentValue((Pelmeto.eImpKontrahent)(int)dc.AutoIncrementSeed, dr[dc]);
            if (error.Length > 0)
            {
                dr.SetColumnError(dc, error);
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Zwraca wartość podanego typu obiektu dla poszczególnych pildowów.
    /// </summary>
    static public string ValidateFakturaValue(Pelmeto.eImpFaktura field, object vObj)
    {
        // Returns one message for a single cell, or string.Empty when the cell passes or the field
        // has no rule. The symbol cases repeat the database lookups of ValidateFakturaRow. The
        // price and quantity cases need a boxed decimal, which matches the decimal column type
        // from GetFakturaFieldType.
        string result = string.Empty;
        int idTw;
        switch (field)
        {
            case Pelmeto.eImpFaktura.SymbolKh:
                // A lookup result of 0 counts as an unknown Kh symbol. As in ValidateFakturaRow,
                // the cell must be a string and an empty one is still looked up.
                int idKh = DocumentUtils.tab.GetIdKhBySymbol((string)vObj);
                if (idKh == 0)
                {
                    result = ResourceStrings.ResolveString(-1954543471) + vObj + ResourceStrings.ResolveString(-1954526661);
                }
                break;
            case Pelmeto.eImpFaktura.SymbolTw1:
            case Pelmeto.eImpFaktura.SymbolTw2:
            case Pelmeto.eImpFaktura.SymbolTw3:
            case Pelmeto.eImpFaktura.SymbolTw4:
            case Pelmeto.eImpFaktura.SymbolTw5:
            case Pelmeto.eImpFaktura.SymbolTw6:
            case Pelmeto.eImpFaktura.SymbolTw7:
            case Pelmeto.eImpFaktura.SymbolTw8:
            case Pelmeto.eImpFaktura.SymbolTw9:
            case Pelmeto.eImpFaktura.SymbolTw10:
                // Empty product slots pass without a lookup; a non-empty symbol or name with no
                // match sets the same message as in ValidateFakturaRow.
                if (((string)vObj).Length > 0)
                {
                    idTw = DocumentUtils.tab.GetIdTowaruBySymbolOrNazwa((string)vObj);
                    if (idTw == 0)
                    {
                        result = ResourceStrings.ResolveString(-1954543502) + vObj + ResourceStrings.ResolveString(-1954526661);
                    }
                }
                break;
            case Pelmeto.eImpFaktura.CenaTw1:
            case Pelmeto.eImpFaktura.CenaTw2:
            case Pelmeto.eImpFaktura.CenaTw3:
            case Pelmeto.eImpFaktura.CenaTw4:
            case Pelmeto.eImpFaktura.CenaTw5:
            case Pelmeto.eImpFaktura.CenaTw6:
            case Pelmeto.eImpFaktura.CenaTw7:
            case Pelmeto.eImpFaktura.CenaTw8:
            case Pelmeto.eImpFaktura.CenaTw9:
            case Pelmeto.eImpFaktura.CenaTw10:
                // Prices must be at least 0.01, so zero fails: 0.00 < 0.01 returns the minimum
                // message.
                result = CheckDecimalMin(vObj, 0.01M);
                break;
            case Pelmeto.eImpFaktura.IloscTw1:
            case Pelmeto.eImpFaktura.IloscTw2:
            case Pelmeto.eImpFaktura.IloscTw3:
            case Pelmeto.eImpFaktura.IloscTw4:
            case Pelmeto.eImpFaktura.IloscTw5:
            case Pelmeto.eImpFaktura.IloscTw6:
            case Pelmeto.eImpFaktura.IloscTw7:
            case Pelmeto.eImpFaktura.IloscTw8:
            case Pelmeto.eImpFaktura.IloscTw9:
            case Pelmeto.eImpFaktura.IloscTw10:
                // Quantities must be at least 1, so a fractional quantity such as 0.5 fails while
                // 1.5 passes.
                result = CheckDecimalMin(vObj, 1);
                break;
            default:
                break;
        }
        return result;
    }

    //importer towarów
    /// <summary>
    /// Zwraca wartość podanego typu obiektu dla poszczególnych pildowów.
    /// </summary>
    static public string ValidateTowaryValue(Pelmeto.eImpTowary field, object vObj)
    {
        // Works like ValidateKontrahentValue: string.Empty means valid or unchecked. Prices,
        // markups, the conversion factor and CenaKartotekowa must be non-negative, and each Marza
        // field must lie in 0..99.99 inclusive. Only the StawkaVat cases touch the database.
        string result = string.Empty;
        switch (field)
        {
            case Pelmeto.eImpTowary.Symbol:
                result = CheckTextLength(vObj, 1, 20);
                break;
            case Pelmeto.eImpTowary.Rodzaj:
                // Rodzaj is checked against eight resource texts. Two use the same ids that
                // GetSourceName returns for Thumb and Excel, and one is shared with the contractor
                // Typ and Rodzaj lists.
                result = CheckAllowedValues(vObj, new List<string> { ResourceStrings.ResolveString(-1954544040), ResourceStrings.ResolveString(-1954514059), ResourceStrings.ResolveString(-1954544084), ResourceStrings.ResolveString(-1954544071), 
                                                    ResourceStrings.ResolveString(-1954544127), ResourceStrings.ResolveString(-1954543992), ResourceStrings.ResolveString(-1954544112), ResourceStrings.ResolveString(-1954514067) });
                break;
            case Pelmeto.eImpTowary.Nazwa:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpTowary.NazwaTowaru:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpTowary.KodPLU:
                // KodPLU must be a boxed int in 0..999999 inclusive, which matches the int type
                // GetTowaryType gives it.
                result = CheckIntRange(vObj, 0, 999999);
                break;
            case Pelmeto.eImpTowary.KodKreskowyPodst:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpTowary.Opis:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpTowary.StawkaVatSprzedazy:
            case Pelmeto.eImpTowary.StawkaVatZakupu:
                // The allowed VAT names are read from the database on every call, so each VAT cell
                // checked runs one query through MsSqlU.ExeComToDataTable. The command text is
                // built from resource pieces and the column names held by DocumentUtils.vat. The
                // rows are read back by the same names via ToString, so the two must stay in step.
                List<string> allowed = new List<string>();
                string comStr = ResourceStrings.ResolveString(-1954525300) + DocumentUtils.vat.Vat_nieokreslony
                                        + ResourceStrings.ResolveString(-1954525659) + DocumentUtils.vat.Vat_0_procent
                                        + ResourceStrings.ResolveString(-1954525294) + DocumentUtils.QueryField.na38_SufiksNazwyStawki;
                DataTable vatTable = MsSqlU.ExeComToDataTable(comStr);
                foreach (System.Data.DataRow dr in vatTable.Rows)
                {
                    // Both columns of every row are added, so an input matches if it equals either
                    // value of any row. A DBNull in either column makes the string cast throw
                    // InvalidCastException. If the query returns no rows the list is empty and
                    // every value fails.
                    allowed.Add((string)dr[DocumentUtils.vat.Vat_0_procent.ToString()]);
                    allowed.Add((string)dr[DocumentUtils.vat.Vat_nieokreslony.ToString()]);
                }
                result = CheckAllowedValues(vObj, allowed);
                break;
            case Pelmeto.eImpTowary.Pkwiu:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpTowary.JednMiaryPodst:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpTowary.JednMiarySprzed:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpTowary.JednMiaryZakup:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpTowary.JednMiaryDodatkNazwa:
                result = CheckTextLength(vObj, 0, 10);
                break;
            case Pelmeto.eImpTowary.JednMiaryDodatkPrzelicz:
                // The bound is inclusive, so a factor of 0 passes and only negatives fail.
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.DostawcaPodst:
            case Pelmeto.eImpTowary.SymbolDost:
                result = CheckTextLength(vObj, 0, 20);
                break;
            case Pelmeto.eImpTowary.CenaKartotekowa:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena1Netto:
            case Pelmeto.eImpTowary.Cena1Brutto:
            case Pelmeto.eImpTowary.Cena1Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena1Marza:
                // Margins must stay within 0 to 99.99 inclusive. Example: 99.995 fails the maximum
                // and -0.01 fails the minimum.
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena2Netto:
            case Pelmeto.eImpTowary.Cena2Brutto:
            case Pelmeto.eImpTowary.Cena2Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena2Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena3Netto:
            case Pelmeto.eImpTowary.Cena3Brutto:
            case Pelmeto.eImpTowary.Cena3Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena3Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena4Netto:
            case Pelmeto.eImpTowary.Cena4Brutto:
            case Pelmeto.eImpTowary.Cena4Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena4Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena5Netto:
            case Pelmeto.eImpTowary.Cena5Brutto:
            case Pelmeto.eImpTowary.Cena5Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena5Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena6Netto:
            case Pelmeto.eImpTowary.Cena6Brutto:
            case Pelmeto.eImpTowary.Cena6Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena6Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena7Netto:
            case Pelmeto.eImpTowary.Cena7Brutto:
            case Pelmeto.eImpTowary.Cena7Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena7Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena8Netto:
            case Pelmeto.eImpTowary.Cena8Brutto:
            case Pelmeto.eImpTowary.Cena8Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena8Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena9Netto:
            case Pelmeto.eImpTowary.Cena9Brutto:
            case Pelmeto.eImpTowary.Cena9Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena9Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Cena10Netto:
            case Pelmeto.eImpTowary.Cena10Brutto:
            case Pelmeto.eImpTowary.Cena10Narzut:
                result = CheckDecimalMin(vObj, 0);
                break;
            case Pelmeto.eImpTowary.Cena10Marza:
                result = CheckDecimalRange(vObj, 0, 99.99M);
                break;
            case Pelmeto.eImpTowary.Grupa:
            case Pelmeto.eImpTowary.Cecha1:
            case Pelmeto.eImpTowary.Cecha2:
            case Pelmeto.eImpTowary.Cecha3:
                result = CheckTextLength(vObj, 0, 50);
                break;
            case Pelmeto.eImpTowary.Uwagi:
            case Pelmeto.eImpTowary.AdresWww:
            case Pelmeto.eImpTowary.Zdjecie:
                result = CheckTextLength(vObj, 0, 255);
                break;
            case Pelmeto.eImpTowary.Pole1:
            case Pelmeto.eImpTowary.Pole2:
            case Pelmeto.eImpTowary.Pole3:
            case Pelmeto.eImpTowary.Pole4:
            case Pelmeto.eImpTowary.Pole5:
            case Pelmeto.eImpTowary.Pole6:
            case Pelmeto.eImpTowary.Pole7:
            case Pelmeto.eImpTowary.Pole8:
                result = CheckTextLength(vObj, 0, 50);
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Sprawdza czy format danych jest zachowany.
    /// </summary>
    static public bool ValidateTowaryColumns(DataRow dr)
    {
        // Works like ValidateKontrahentColumns with the product rules. The StawkaVat columns run a
        // query for each cell, so validating 10 rows with both VAT columns mapped issues 20
        // queries.
        bool result = true;
        string error = string.Empty;
        dr.ClearErrors();
        foreach (DataColumn dc in dr.Table.Columns)
        {
            error = ValidateTowaryValue((Pelmeto.eImpTowary)(int)dc.AutoIncrementSeed, dr[dc]);
            if (error.Length > 0)
            {
                dr.SetColumnError(dc, error);
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Sprawdza czy format danych jest zachowany.
    /// </summary>
    static public bool ValidateFakturaColumns(DataRow dr)
    {
        // Unlike ValidateFakturaRow, this applies the price and quantity minimums as well as the
        // symbol lookups. A failure in any column is marked and the loop continues.
        bool result = true;
        string error = string.Empty;
        dr.ClearErrors();
        foreach (DataColumn dc in dr.Table.Columns)
        {
            error = ValidateFakturaValue((Pelmeto.eImpFaktura)(int)dc.AutoIncrementSeed, dr[dc]);
            if (error.Length > 0)
            {
                dr.SetColumnError(dc, error);
                result = false;
            }
        }
        return result;
    }


    /// <summary>
    /// Zwraca typ zmiennej odpowiadający podnanego parametru.
    /// </summary>
    static public Type GetValueTypeByTarget(int columnEnum, ImportTarget target)
    {
        // Excel columns are typed by the contractor rules and Thumb columns by the product rules,
        // the same pairing as in GetFieldNameByTarget. Any other target types every column as
        // string.
        Type type;
        switch (target)
        {
            case (ImportTarget.Excel):
                type = GetKontrahentType((Pelmeto.eImpKontrahent)columnEnum);
                break;
            case (ImportTarget.Thumb):
                type = GetTowaryType((Pelmeto.eImpTowary)columnEnum);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }

    /// <summary>
    /// Zwraca typ zmiennej odpowiadający podnanego parametru.
    /// </summary>
    static public Type GetValueTypeByKind(int columnEnum, ImportDocumentKind kind)
    {
        // Groups the kinds exactly as GetFieldNameByKind and GetKindType do. Faktura goes through
        // GetDocumentType, and an unknown kind falls back to string.
        Type type;
        switch (kind)
        {
            case ImportDocumentKind.Kh:
            case ImportDocumentKind.KhDost:
                type = GetKontrahentType((Pelmeto.eImpKontrahent)columnEnum);
                break;
            case ImportDocumentKind.Tw:
            case ImportDocumentKind.TwDost:
                type = GetTowaryType((Pelmeto.eImpTowary)columnEnum);
                break;
            case ImportDocumentKind.Faktura:
                type = GetDocumentType((Pelmeto.eImpDokument)columnEnum);
                break;
            case ImportDocumentKind.Pozycja:
                type = GetPositionType((Pelmeto.ImportPosition)columnEnum);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }

    /// <summary>
    /// Zwraca typ podanej wartości.
    /// </summary>
    static private Type GetPositionType(Pelmeto.ImportPosition columnEnum)
    {
        // The quantity and both prices are decimal; SymbolMagazyn, SymbolPodatku, Opis, NieWybrano
        // and anything else stay string.
        Type type;
        switch (columnEnum)
        {
            case Pelmeto.ImportPosition.Ilosc:
            case Pelmeto.ImportPosition.CenaBrutto:
            case Pelmeto.ImportPosition.CenaNetto:
                type = typeof(decimal);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }

    /// <summary>
    /// Zwraca typ podanej wartości.
    /// </summary>
    static public Type GetDocumentType(Pelmeto.eImpDokument columnEnum)
    {
        // Every eImpDokument field is typed as string, so GetValueTypeByKind gives string for
        // every Faktura column.
        Type type = typeof(string);
        return type;
    }


    /// <summary>
    /// Zwraca typ podanej wartości.
    /// </summary>
    static public Type GetKontrahentType(Pelmeto.eImpKontrahent field)
    {
        // GaduGadu is the only non-string contractor field. ValidateKontrahentValue checks it with
        // CheckIntRange, which expects a boxed int.
        Type type;
        switch (field)
        {
            case Pelmeto.eImpKontrahent.GaduGadu:
                type = typeof(int);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }

    /// <summary>
    /// Zwraca typ podanej wartości.
    /// </summary>
    static public Type GetTowaryType(Pelmeto.eImpTowary field)
    {
        // The decimal group here covers more fields than ValidateTowaryValue checks. Masa,
        // Objetosc, StanMin, OtwartaCenaWKasie, CenaWWalucie and KursWaluty are typed decimal but
        // have no range rule there. KodPLU must stay int for CheckIntRange to unbox it, and the
        // decimal price fields feed the decimal unboxing in CheckDecimalMin and CheckDecimalRange.
        Type type;
        switch (field)
        {
            case Pelmeto.eImpTowary.OtwartaCenaWKasie:
            case Pelmeto.eImpTowary.JednMiaryDodatkPrzelicz:
            case Pelmeto.eImpTowary.Objetosc:
            case Pelmeto.eImpTowary.Masa:
            case Pelmeto.eImpTowary.StanMin:
            case Pelmeto.eImpTowary.CenaKartotekowa:
            case Pelmeto.eImpTowary.Cena1Netto:
            case Pelmeto.eImpTowary.Cena1Brutto:
            case Pelmeto.eImpTowary.Cena1Narzut:
            case Pelmeto.eImpTowary.Cena1Marza:
            case Pelmeto.eImpTowary.Cena2Netto:
            case Pelmeto.eImpTowary.Cena2Brutto:
            case Pelmeto.eImpTowary.Cena2Narzut:
            case Pelmeto.eImpTowary.Cena2Marza:
            case Pelmeto.eImpTowary.Cena3Netto:
            case Pelmeto.eImpTowary.Cena3Brutto:
            case Pelmeto.eImpTowary.Cena3Narzut:
            case Pelmeto.eImpTowary.Cena3Marza:
            case Pelmeto.eImpTowary.Cena4Netto:
            case Pelmeto.eImpTowary.Cena4Brutto:
            case Pelmeto.eImpTowary.Cena4Narzut:
            case Pelmeto.eImpTowary.Cena4Marza:
            case Pelmeto.eImpTowary.Cena5Netto:
            case Pelmeto.eImpTowary.Cena5Brutto:
            case Pelmeto.eImpTowary.Cena5Narzut:
            case Pelmeto.eImpTowary.Cena5Marza:
            case Pelmeto.eImpTowary.Cena6Netto:
            case Pelmeto.eImpTowary.Cena6Brutto:
            case Pelmeto.eImpTowary.Cena6Narzut:
            case Pelmeto.eImpTowary.Cena6Marza:
            case Pelmeto.eImpTowary.Cena7Netto:
            case Pelmeto.eImpTowary.Cena7Brutto:
            case Pelmeto.eImpTowary.Cena7Narzut:
            case Pelmeto.eImpTowary.Cena7Marza:
            case Pelmeto.eImpTowary.Cena8Netto:
            case Pelmeto.eImpTowary.Cena8Brutto:
            case Pelmeto.eImpTowary.Cena8Narzut:
            case Pelmeto.eImpTowary.Cena8Marza:
            case Pelmeto.eImpTowary.Cena9Netto:
            case Pelmeto.eImpTowary.Cena9Brutto:
            case Pelmeto.eImpTowary.Cena9Narzut:
            case Pelmeto.eImpTowary.Cena9Marza:
            case Pelmeto.eImpTowary.Cena10Netto:
            case Pelmeto.eImpTowary.Cena10Brutto:
            case Pelmeto.eImpTowary.Cena10Narzut:
            case Pelmeto.eImpTowary.Cena10Marza:
            case Pelmeto.eImpTowary.CenaWWalucie:
            case Pelmeto.eImpTowary.KursWaluty:
                type = typeof(decimal);
                break;
            case Pelmeto.eImpTowary.PrzeniesSumeImportuDoCenyKart:
            case Pelmeto.eImpTowary.PrzeliczCenyWgCenyKart:
            case Pelmeto.eImpTowary.PozDoSklepuIntern:
            case Pelmeto.eImpTowary.PozDoSerwisuAukc:
                type = typeof(bool);
                break;
            case Pelmeto.eImpTowary.KodPLU:
                type = typeof(int);
                break;
            case Pelmeto.eImpTowary.DataKursuWaluty:
                type = typeof(DateTime);
                break;
            default:
                type = typeof(string);
                break;
        }
        return type;
    }
    #endregion

    /// <summary>
    /// Zapisuje w bazie wiersze szablonu importu dla podanego pola.
    /// </summary>
    static public void SaveItemTemplateRows(Pelmeto.Utils.GridPodstawowy dgv, int col)
    {
        // Writes each grid row of the template item table for template col. A row whose id cell is
        // null or 0 gets a command naming the template-id, field, column, text and Row1 columns
        // with col as the template id. Any other row gets a command assigning Col1 through Row1,
        // keyed by its Id. Cell values pass through PropertyNames.i for numbers and
        // PropertyNames.s for texts, and the field id is inserted as read.
        try
        {
            DataTable dt = dgv.DataSource as DataTable;
            foreach (DataRow dr in dt.Rows)
            {
                // The id cell is read with as int?, so DBNull or any non-int value counts as 0 and
                // the row takes the first branch.
                if ((dr[ResourceStrings.ResolveString(-1954525575)] as int?).GetValueOrDefault(0) == 0)
                {
                    string comStr = ResourceStrings.ResolveString(-1954525632) + ModuleCode.Zzzqa_Fak_SzablImpItem + ResourceStrings.ResolveString(-1954525603) + LabelResources.SheetItemKey.SiiIdSzablonu + ResourceStrings.ResolveString(-1954525659)
                                + LabelResources.SheetItemKey.SiiIdPola + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiCol1 + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiCol2 + ResourceStrings.ResolveString(-1954525659)
                                + LabelResources.SheetItemKey.SiiText1 + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiText2 + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiText3 + ResourceStrings.ResolveString(-1954525659)
                                + LabelResources.SheetItemKey.SiiRow1 + ResourceStrings.ResolveString(-1954544154) + col + ResourceStrings.ResolveString(-1954525659) + dr[ResourceStrings.ResolveString(-1954544143)] + ResourceStrings.ResolveString(-1954525659)
                                + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol1)]) + ResourceStrings.ResolveString(-1954525659) + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol2)]) + ResourceStrings.ResolveString(-1954525659)
                                + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText1)]) + ResourceStrings.ResolveString(-1954525659) + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText2)]) + ResourceStrings.ResolveString(-1954525659)
                                + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText3)]) + ResourceStrings.ResolveString(-1954525659) + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiRow1)]) + ResourceStrings.ResolveString(-1954525636);
                    MsSqlU.ExeCom(comStr);
                }
                else
                {
                    // The template id and the field are not part of this command, so an existing
                    // row keeps the template and field it was stored with; only its columns, texts
                    // and Row1 are rewritten.
                    string comStr = ResourceStrings.ResolveString(-1954525692) + ModuleCode.Zzzqa_Fak_SzablImpItem + ResourceStrings.ResolveString(-1954544192) + LabelResources.SheetItemKey.SiiCol1 + ResourceStrings.ResolveString(-1954525321)
                                + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol1)]) + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiCol2 + ResourceStrings.ResolveString(-1954525321) + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol2)])
                                + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiText1 + ResourceStrings.ResolveString(-1954525321) + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText1)]) + ResourceStrings.ResolveString(-1954525659)
                                + LabelResources.SheetItemKey.SiiText2 + ResourceStrings.ResolveString(-1954525321) + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText2)]) + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiText3
                                + ResourceStrings.ResolveString(-1954525321) + PropertyNames.s(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText3)]) + ResourceStrings.ResolveString(-1954525659) + LabelResources.SheetItemKey.SiiRow1 + ResourceStrings.ResolveString(-1954525321)
                                + PropertyNames.i(dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiRow1)]) + ResourceStrings.ResolveString(-1954525343) + LabelResources.SheetItemKey.Id + ResourceStrings.ResolveString(-1954525321) + dr[ResourceStrings.ResolveString(-1954525575)];
                    MsSqlU.ExeCom(comStr);
                }
            }
        }
        catch (Exception ex)
        {
            // An exception ends the loop, so rows written before it stay saved and later rows are
            // skipped. The message is shown through MsgU.ErrorStandart and not rethrown, so the
            // caller cannot tell that the save stopped.
            MsgU.ErrorStandart(ex.Message);
        }
    }

    /// <summary>
    /// Czyści błędy i sprawdza poprawność wszystkich wierszy tabeli.
    /// </summary>
    static public bool ValidateGridRows(Pelmeto.Utils.GridPodstawowy gr)
    {
        // All errors are cleared before any row is checked, because ValidateTemplateRow only sets
        // errors and never clears them. Every row is validated even after a failure, and an empty
        // table returns true. DataSource must be a DataTable, or the loop throws
        // NullReferenceException.
        DataTable dt = gr.DataSource as DataTable;
        foreach (DataRow dr in dt.Rows)
        {
            dr.ClearErrors();
        }
        bool isValid = true;
        foreach (DataRow dr in dt.Rows)
        {
            if (ValidateTemplateRow(dr) == false)
            {
                isValid = false;
            }
        }
       return isValid;
    }

    /// <summary>
    /// Sprawdza dane w jednym wierszu.
    /// </summary>
    static private bool ValidateTemplateRow(DataRow dr)
    {
        bool result = true;
        // Only the SymbolKh row has a rule: it must take its value from at least one source
        // column. The field id and both column cells are unboxed with (int), so DBNull in any of
        // them throws InvalidCastException. Example: Col1 = 0 and Col2 = 4 sum to 4 and pass; both
        // 0 set the error on the field-id column.
        int colId = (int)dr[ResourceStrings.ResolveString(-1954544143)];
        if (colId == (int)Pelmeto.eImpFaktura.SymbolKh)
        {
            if ((int)dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol1)] + (int)dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol2)] == 0)
            {
                dr.SetColumnError(ResourceStrings.ResolveString(-1954544143), ResourceStrings.ResolveString(-1954544169));
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Pobiera do listy wszystkie dane znajdujące się w szablonie.
    /// </summary>
    static public void LoadImportMappings(int szablonId, List<ColumnMapping> iList, DataTable iDataTable)
    {
        // Reads the items of template szablonId and appends one ColumnMapping for each item that
        // has a source column or a fixed text; items with neither are dropped. When iDataTable is
        // given, each kept item also adds a column named by GetFakturaFieldName and typed by
        // GetFakturaFieldType. iList is appended to, not cleared, so calling twice with the same
        // list duplicates the mappings.
        string comStr = ImportSql.ItemsSql(szablonId);
        DataTable dt = MsSqlU.ExeComToDataTable(comStr);
        comStr = ResourceStrings.ResolveString(-1954525598) + DocumentUtils.QueryField.na45_SzablImpItem + ResourceStrings.ResolveString(-1954525343) + DocumentUtils.twp.twp0_Id + ResourceStrings.ResolveString(-1954526166);
        DataRow dR = MsSqlU.ExeComToDataRow(comStr);
        foreach (DataRow dr in dt.Rows)
        {
            bool used = false;
            ColumnMapping idata = new ColumnMapping();
            idata.IdPola = (int)dr[ResourceStrings.ResolveString(-1954544143)];
            // Column numbers are read with as int?, so DBNull or a non-int becomes 0 and leaves
            // Col1 unset. Only positive numbers mark the item as used, which matches
            // GetMappedValue ignoring columns of 0 or less.
            int intValue = (dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol1)] as int?).GetValueOrDefault(0);
            if (intValue > 0)
            {
                idata.Col1 = intValue;
                used = true;
            }
            intValue = (dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiCol2)] as int?).GetValueOrDefault(0);
            if (intValue > 0)
            {
                idata.Col2 = intValue;
                used = true;
            }
            // Texts are trimmed before the empty test, so a text of only spaces counts as absent.
            // A kept text has one resource string replaced by another before it is stored, and
            // GetMappedValue later concatenates or sums this trimmed result.
            string istr = dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText1)].ToString().Trim();
            if (istr.Length > 0)
            {
                idata.Text1 = istr.Replace(ResourceStrings.ResolveString(-1954544213), ResourceStrings.ResolveString(-1954526145));
                used = true;
            }
            istr = dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText2)].ToString().Trim();
            if (istr.Length > 0)
            {
                idata.Text2 = istr.Replace(ResourceStrings.ResolveString(-1954544213), ResourceStrings.ResolveString(-1954526145));
                used = true;
            }
            istr = dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiText3)].ToString().Trim();
            if (istr.Length > 0)
            {
                idata.Text3 = istr.Replace(ResourceStrings.ResolveString(-1954544213), ResourceStrings.ResolveString(-1954526145));
                used = true;
            }
            // Row1 is read for every item, kept or not, with a direct (int) unbox. A DBNull there
            // throws InvalidCastException, and nothing here catches it, so the load stops.
            idata.Row1 = (int)dr[LabelResources.GetSheetItemLabel(LabelResources.SheetItemKey.SiiRow1)];
            if (used)
            {
                if (iDataTable != null)
                {
                    // DataColumnCollection.Add throws DuplicateNameException when a column with
                    // that name already exists. Two items with the same field id, or a table that
                    // already holds these columns, make the load fail part way. iList then keeps
                    // only the items added before the failing one.
                    idata.Column = iDataTable.Columns.Add(GetFakturaFieldName((Pelmeto.eImpFaktura)idata.IdPola), GetFakturaFieldType((Pelmeto.eImpFaktura)idata.IdPola));
                    // Storing the field id in AutoIncrementSeed lets ValidateFakturaRow and
                    // ValidateFakturaColumns recover the field from the column alone. Only the
                    // seed is set here.
                    idata.Column.AutoIncrementSeed = idata.IdPola;
                }
                iList.Add(idata);
            }
        }
    }
}
