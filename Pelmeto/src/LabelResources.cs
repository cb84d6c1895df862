/*
 * Declares enum keys for document, parameter, sheet-setting, application-setting and sheet-item
 * fields, and maps the sheet-setting and sheet-item keys to label strings through two static
 * switches. The lookups share no state and can be called in any order; a value with no case, such
 * as an out-of-range cast integer, yields "" rather than an exception.
 */
using System.Data.SqlClient;
using Microsoft.Win32;

public sealed class LabelResources
{
    public enum DocumentField { Id, UserId, PgIdDokZrodlowy, DocumentType, WarehouseId, CategoryId, PgIdFlagi, AddSourceNumber, PgWycofajSkutekMag, PgOpisPoz, PgOpisPozMiejsce, Remarks, PgUwagiMiejsce, PgData1, PgData2, PgData3, PgIsTerminKredytuKupZrodlowy, PgTerminKredytuKup, PgFormaPlatn, FromFile, IsKh };
    public enum ParameterField { Id, PaIdView, UserId, PaLook1, PaLook2, PaLook3, PaLook4, PaTxt1, PaTxt2, PaCheckedCombo1, PaCheckedCombo2, PaCheckedCombo3, PaCheckedCombo4, PaBool1, PaBool2, PaMoney1, PaMoney2, PaDate1, PaDate2, PaDate3, PaDate4, PaGrid1, PaGrid2 };
    
    public enum SheetSettingKey { Id, Name, SiFirstRow };
    /// <summary>
    /// Labels are not simply the enum names: Id gives "SiId" and Name gives "SiNazwa". A new
    /// SheetSettingKey member without a case here returns "".
    /// </summary>
    public static string GetSheetSettingLabel(SheetSettingKey b)
    {
        switch (b)
        {
            case SheetSettingKey.Id: return "SiId";
            case SheetSettingKey.Name: return "SiNazwa";
            case SheetSettingKey.SiFirstRow: return "SiFirstRow";
            default: return "";
        }
    }
    public enum AppSettingKey { Id, UsWersja, UsKatalog, LicenseNumber, LicenseKey, LicenseName, UsLicUlica, UsLicNrDomu, UsLicNrLokalu, LicensePostalCode, LicenseCity, LicensePostOffice, LicenseTaxId, UsLicEmail, LicensePhone, UsLogiTylkoBledy, UsLogiNieOtwPliku };
    public enum SheetItemKey { Id, SiiIdSzablonu, SiiIdPola, SiiCol1, SiiCol2,SiiCol3, SiiRow1, SiiRow2, SiiText1, SiiText2, SiiText3 };
    /// <summary>
    /// Only Id is renamed, to "SiiId"; every other member returns its own enum name, e.g. SiiCol2
    /// gives "SiiCol2".
    /// </summary>
    public static string GetSheetItemLabel(SheetItemKey b)
    {
        switch (b)
        {
            case SheetItemKey.Id: return "SiiId";
            case SheetItemKey.SiiIdSzablonu: return "SiiIdSzablonu";
            case SheetItemKey.SiiIdPola: return "SiiIdPola";
            case SheetItemKey.SiiCol1: return "SiiCol1";
            case SheetItemKey.SiiCol2: return "SiiCol2";
            case SheetItemKey.SiiCol3: return "SiiCol3";
            case SheetItemKey.SiiRow1: return "SiiRow1";
            case SheetItemKey.SiiRow2: return "SiiRow2";
            case SheetItemKey.SiiText1: return "SiiText1";
            case SheetItemKey.SiiText2: return "SiiText2";
            case SheetItemKey.SiiText3: return "SiiText3";
            default: return "";
        }
    }
}
