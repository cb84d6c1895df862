/*
 * Holds one user's settings for building a document from a source document, kept in a
 * Zzzqa_Fak_ParamGenDok row selected by user id, IsKh and IsPlik. The constructor runs the
 * procedure; when it returns no row, the constructor inserts one and runs the procedure again,
 * then copies the columns into private fields behind plain properties. SaveToDatabase writes those
 * fields back with an UPDATE on the same key. The static Get, GetNazwa and GenNazwaData methods
 * return Polish display labels, and WstawUwagi and WstawOpis merge the user's own text with the
 * source text.
 */
using System;
using Pelmeto.Utils;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using DocumentField = LabelResources.DocumentField;

namespace Pelmeto 
{
    public partial class ParamGetDok
    {
        
        /// <summary>
        /// Stored as an int column and cast in both directions; JakZrodlo is -1, the same sentinel
        /// as the JakZrodlo constant below.
        /// </summary>
        public enum TerminKredytu
        {
            JakZrodlo = -1,
            JakParamKh = 1,
            Data = 2
        }

        /// <summary>
        /// Read and written as an int; a stored int outside these members still casts, and
        /// Get(FormaPlatn) then returns an empty string.
        /// </summary>
        public enum FormaPlatn
        {
            JakZrodlo = -1,
            Gotowka = 1,
            ZaplaconoPrzelewem = 2,
            KredytKupiecki = 3
        }

        /// <summary>
        /// Sentinels for IdMag, IdKat and IdFlagi: -1 takes the source document's value and 0 means
        /// none. GetNazwaKat and GetNazwaFlagi check both values, while GetNazwaMag checks only -1.
        /// </summary>
        public const int JakZrodlo = -1;
        public const int Brak = 0;

        private string OpisPozm;
        private int IdDokZrodlowym = 0;
        private int TypDokm = 0;
        private int IdMagm = 0;
        private int IdKatm = 0;
        private int IdFlagim = 0;
        private int UwagiMiejscem = 0;
        private string Uwagism;
        private int OpisPozMiejscem = 0;
        private bool WycofajSkutekMagm = false;
        private bool DodajNrZrodlowym = false;

        /// <summary>
        /// The three dates are never read from the row: each construction sets them to
        /// DateTime.Today, and SaveToDatabase writes them to PgData1, PgData2 and PgData3.
        /// </summary>
        private DateTime DataWystawm;
        private DateTime Data2m;
        private DateTime Data3m;
        private ParamGetDok.FormaPlatn FormaPlatnm;
        private ParamGetDok.TerminKredytu TerminKredytum;
        private bool IsPlikm = false;
        /// <summary>
        /// Not part of the stored row: it is neither loaded nor saved, and the constructor resets
        /// it to 0.
        /// </summary>
        private int TypDokZrodlowym = Brak;
        private int IdUzytkownikam = 0;
        private bool m_IsKh;

        /// <summary>
        /// Needs a row for the key (user id, IsKh, IsPlik). If the procedure returns none, the
        /// inserted row sets only those three columns, so the other columns must get database
        /// defaults or the casts below fail.
        /// </summary>
        public ParamGetDok(int IdUzytkownika, bool _isKh, bool _isPlik)
        {
            IdUzytkownikam = IdUzytkownika;
            // The id is concatenated as a number and the flags go through PropertyNames.b; the
            // same text is run again after the insert.
            string sqlText = 
                " exec "
                + ModuleCode.Zzzqa_Fak_ParamGenDok
                + " @" + DocumentField.UserId + " = " + IdUzytkownikam
                + ", @" + DocumentField.FromFile + " = " + PropertyNames.b(_isPlik)
                + ", @" + DocumentField.IsKh + " = " + PropertyNames.b(_isKh);

            DataRow row = MsSqlU.ExeComToDataRow(sqlText);
            if (row == null)
            {
                string sqlText2 =
                    " INSERT INTO " + ModuleCode.Zzzqa_Fak_ParamGenDok
                    + " ( " + DocumentField.UserId
                    + ", " + DocumentField.IsKh
                    + ", " + DocumentField.FromFile
                    + " ) select " + IdUzytkownikam
                    + ", " + PropertyNames.b(_isKh)
                    + ", " + PropertyNames.b(_isPlik)
                    + " ";
                // The insert's result is ignored; if the second query also returns null, the first
                // field read below throws NullReferenceException.
                MsSqlU.ExeComToDataRow(sqlText2);
                row = MsSqlU.ExeComToDataRow(sqlText);
            }

            // Each column is cast directly, so a NULL value (DBNull) throws InvalidCastException
            // instead of giving a default.
            IdDokZrodlowym = (int)row[DocumentField.PgIdDokZrodlowy.ToString()];
            TypDokm = (int)row[DocumentField.DocumentType.ToString()];
            IdMagm = (int)row[DocumentField.WarehouseId.ToString()];
            IdKatm = (int)row[DocumentField.CategoryId.ToString()];
            IdFlagim = (int)row[DocumentField.PgIdFlagi.ToString()];
            UwagiMiejscem = (int)row[DocumentField.PgUwagiMiejsce.ToString()];
            OpisPozMiejscem = (int)row[DocumentField.PgOpisPozMiejsce.ToString()];
            OpisPozm = (string)row[DocumentField.PgOpisPoz.ToString()];
            Uwagism = (string)row[DocumentField.Remarks.ToString()];
            WycofajSkutekMagm = (bool)row[DocumentField.PgWycofajSkutekMag.ToString()];
            DodajNrZrodlowym = (bool)row[DocumentField.AddSourceNumber.ToString()];
            // The int columns unbox straight into the enums with no range check.
            TerminKredytum = (ParamGetDok.TerminKredytu)row[DocumentField.PgTerminKredytuKup.ToString()];
            FormaPlatnm = (ParamGetDok.FormaPlatn)row[DocumentField.PgFormaPlatn.ToString()];
            DataWystawm = DateTime.Today;
            Data2m = DateTime.Today;
            Data3m = DateTime.Today;
            m_IsKh = _isKh;
            IsPlikm = _isPlik;
            TypDokZrodlowym = 0;
            // For imported files there is no source document, so both texts are the user's own
            // text alone and no source number is added.
            if (IsPlik)
            {
                // These setters run after the stored values are loaded and override them only in
                // memory; the database keeps its values until SaveToDatabase runs.
                OpisPozMiejsce = (int)NoteMergeMode.JakoOpisWKomorceDokument;
                UwagiMiejsce = (int)NoteMergeMode.JakoOpisWKomorceDokument;
                DodajNrZrodlowy = false;
            }
        }

        /// <summary>
        /// Label for the second date; only the sprzZ and PW document types have one, any other type
        /// gets an empty string.
        /// </summary>
        public static string GenNazwaData2(int typDok)
        {
            string ret;
            if (typDok == (int)DocumentUtils.DocumentType.sprzZ)
            {
                ret = "w dniu otrzymania towaru";
            }
            else if (typDok == (int)DocumentUtils.DocumentType.PW)
            {
                ret = "w dniu zakończenia działań";
            }
            else
            {
                ret = string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// Label for the third date; sprzZ and PW share the same text, other types return an
        /// empty string.
        /// </summary>
        public static string GenNazwaData3(int typDok)
        {
            string ret;
            if (typDok == (int)DocumentUtils.DocumentType.sprzZ)
            {
                ret = "w dniu wystawienia faktury";
            }
            else if (typDok == (int)DocumentUtils.DocumentType.PW)
            {
                ret = "w dniu wystawienia faktury";
            }
            else
            {
                ret = string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// Label for a merge mode; any other value, such as an out-of-range int cast from
        /// UwagiMiejsce, gives an empty string.
        /// </summary>
        public static string Get(NoteMergeMode item)
        {
            switch (item)
            {
                case NoteMergeMode.JakoOddzielnyWiersz:
                    return "Jako oddzielny wiersz";
                case NoteMergeMode.PoPozycjachZOryginalu:
                    return "Po pozycjach z oryginału";
                case NoteMergeMode.JakoOpisWKomorceDokument:
                    return "W komórce Dokument";
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Label for the credit-term setting; values outside the three members give an empty
        /// string.
        /// </summary>
        public static string Get(TerminKredytu item)
        {
            switch (item)
            {
                case TerminKredytu.JakZrodlo:
                    return "Jak dokument źródłowy";
                case TerminKredytu.JakParamKh:
                    return "Termin z karty kontrahenta";
                case TerminKredytu.Data:
                    return "Poniżej podanej daty";
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only -1 gets a fixed label; 0 goes to DocumentUtils.tab.GetNazwaMagazynuById like any
        /// other id.
        /// </summary>
        public static string GetNazwaMag(int idMag)
        {
            if (idMag == ParamGetDok.JakZrodlo)
            {
                return "Jak dokument źródłowy";
            }
            else
            {
                return DocumentUtils.tab.GetNazwaMagazynuById(idMag);
            }
        }

        /// <summary>
        /// -1 and 0 get fixed labels; any other id is looked up through DocumentUtils.tab.
        /// </summary>
        public static string GetNazwaKat(int idKat)
        {
            if (idKat == ParamGetDok.JakZrodlo)
            {
                return "Jak dokument źródłowy";
            }
            else if (idKat == ParamGetDok.Brak)
            {
                return "Brak";
            }
            else
            {
                return DocumentUtils.tab.GetNazwaKategoriiById(idKat);
            }
        }

        public static string GetNazwaFlagi(int idFlagi, int typDok)
        {
            // Same mapping as GetNazwaKat, but the lookup uses GetNazwaFlagiById.
            if (idFlagi == ParamGetDok.JakZrodlo)
            {
                return "Jak dokument źródłowy";
            }
            else if (idFlagi == ParamGetDok.Brak)
            {
                return "Brak";
            }
            else
            {
                return DocumentUtils.tab.GetNazwaFlagiById(idFlagi);
            }
        }

        /// <summary>
        /// Writes every setting, including dates and both flags, to the row matching this user id
        /// and the contractor and file flags it was loaded with; returns the result of ExeCom.
        /// </summary>
        internal bool SaveToDatabase()
        {
            // Text values go through PropertyNames.s and flags through b; the WHERE uses the user id
            // and the contractor and file flags used when loading.
            string sqlText =
                    " UPDATE " + ModuleCode.Zzzqa_Fak_ParamGenDok + " SET "
                    + DocumentField.PgIdDokZrodlowy + " = " + IdDokZrodlowym
                    + ", " + DocumentField.DocumentType + " = " + TypDokm
                    + ", " + DocumentField.WarehouseId + " = " + IdMagm
                    + ", " + DocumentField.CategoryId + " = " + IdKatm
                    + ", " + DocumentField.PgIdFlagi + " = " + IdFlagim
                    + ", " + DocumentField.PgWycofajSkutekMag + " = " + PropertyNames.b(WycofajSkutekMagm)
                    + ", " + DocumentField.AddSourceNumber + " = " + PropertyNames.b(DodajNrZrodlowym)
                    + ", " + DocumentField.PgTerminKredytuKup + " = " + ((int)TerminKredytum)
                    + ", " + DocumentField.PgOpisPoz + " = " + PropertyNames.s(OpisPozm)
                    + ", " + DocumentField.PgOpisPozMiejsce + " = " + OpisPozMiejscem
                    + ", " + DocumentField.Remarks + " = " + PropertyNames.s(Uwagism)
                    + ", " + DocumentField.PgUwagiMiejsce + " = " + UwagiMiejscem
                    + ", " + DocumentField.PgData1 + " = " + PropertyNames.d(DataWystawm)
                    + ", " + DocumentField.PgData2 + " = " + PropertyNames.d(Data2m)
                    + ", " + DocumentField.PgData3 + " = " + PropertyNames.d(Data3m)
                    + ", " + DocumentField.FromFile + " = " + PropertyNames.b(IsPlikm)
                    + ", " + DocumentField.IsKh + " = " + PropertyNames.b(m_IsKh)
                    + ", " + DocumentField.PgFormaPlatn + " = " + ((int)FormaPlatnm)
                    + " WHERE " + DocumentField.UserId + " = " + IdUzytkownikam
                    + " AND " + DocumentField.FromFile + " = " + PropertyNames.b(IsPlikm)
                    + " AND " + DocumentField.IsKh + " = " + PropertyNames.b(m_IsKh);
            // The WHERE uses the current IdUzytkownika, IsKh and IsPlik. Changing any of them
            // after construction sends the update to a different row, and no row changes if that
            // row does not exist. TypDokZrodlowy is not written.
            return MsSqlU.ExeCom(sqlText);
        }

        /// <summary>
        /// Merges the source remarks with Uwagi, using UwagiMiejsce as the mode, then keeps only
        /// the first 500 characters.
        /// </summary>
        public string WstawUwagi(string uwagiZrodlo)
        {
            string wyn = WstawOpisOrazUwagi(uwagiZrodlo, Uwagism, (NoteMergeMode)UwagiMiejsce);
            if (wyn.Length > 500)
            {
                wyn = wyn.Substring(0, 500);
            }
            return wyn;
        }

        /// <summary>
        /// Works like WstawUwagi but uses OpisPoz and OpisPozMiejsce, with a 255-character limit;
        /// for example, own "X" and source "Y" under PoPozycjachZOryginalu give "X Y".
        /// </summary>
        public string WstawOpis(string opisZrodlo)
        {
            string wyn = WstawOpisOrazUwagi(opisZrodlo, OpisPozm, (NoteMergeMode)OpisPozMiejsce);
            if (wyn.Length > 255)
            {
                wyn = wyn.Substring(0, 255);
            }
            return wyn;
        }

        /// <summary>
        /// Part of the row key that SaveToDatabase uses, not just a stored value.
        /// </summary>
        public bool IsKh
        {
            get
            {
                return m_IsKh;
            }
            set
            {
                m_IsKh = value;
            }
        }

        /// <summary>
        /// Kept only in memory: the constructor resets it to 0 and SaveToDatabase does not write
        /// it.
        /// </summary>
        public int TypDokZrodlowy
        {
            get
            {
                return TypDokZrodlowym;
            }
            set
            {
                TypDokZrodlowym = value;
            }
        }

        /// <summary>
        /// Also used in the SaveToDatabase WHERE clause, so changing it sends the update to another
        /// row.
        /// </summary>
        public int IdUzytkownika
        {
            get
            {
                return IdUzytkownikam;
            }
            set
            {
                IdUzytkownikam = value;
            }
        }

        /// <summary>
        /// PoPozycjachZOryginalu puts the own text first and JakoOddzielnyWiersz puts the source
        /// text first, with a space only when both are non-empty: own "A" and source "B" give "A B"
        /// and "B A", and an empty own text gives "B". JakoOpisWKomorceDokument keeps only the own
        /// text, and any other mode keeps only the source text.
        /// </summary>
        private static string WstawOpisOrazUwagi(string _opisZrodlo, string _opisWlasny, NoteMergeMode _miejsceOpisu)
        {
            string opisPoz;
            switch (_miejsceOpisu)
            {
                case NoteMergeMode.PoPozycjachZOryginalu:
                    // Both lengths are read here and in the next case, so a null text throws
                    // NullReferenceException; the last two branches never read them.
                    opisPoz = _opisWlasny + ((_opisZrodlo.Length > 0 && _opisWlasny.Length > 0) ? " " : string.Empty) + _opisZrodlo;
                    break;
                case NoteMergeMode.JakoOddzielnyWiersz:
                    opisPoz = _opisZrodlo + ((_opisZrodlo.Length > 0 && _opisWlasny.Length > 0) ? " " : string.Empty) + _opisWlasny;
                    break;
                case NoteMergeMode.JakoOpisWKomorceDokument:
                    opisPoz = _opisWlasny;
                    break;
                default:
                    opisPoz = _opisZrodlo;
                    break;
            }
            return opisPoz;
        }

        /// <summary>
        /// -1 (JakZrodlo) means the source document's value; the label comes from GetNazwaMag.
        /// </summary>
        public int IdMag
        {
            get
            {
                return IdMagm;
            }
            set
            {
                IdMagm = value;
            }
        }

        /// <summary>
        /// Accepts -1 and 0 (Brak) as sentinels; the label comes from GetNazwaKat.
        /// </summary>
        public int IdKat
        {
            get
            {
                return IdKatm;
            }
            set
            {
                IdKatm = value;
            }
        }
        /// <summary>
        /// Uses the same sentinels as IdKat; the label comes from GetNazwaFlagi.
        /// </summary>
        public int IdFlagi
        {
            get
            {
                return IdFlagim;
            }
            set
            {
                IdFlagim = value;
            }
        }

        public string Uwagi
        {
            get
            {
                return Uwagism;
            }
            set
            {
                Uwagism = value;
            }
        }

        /// <summary>
        /// Stored as an int but read as NoteMergeMode; an int outside the known modes takes the
        /// source-only branch of WstawOpisOrazUwagi.
        /// </summary>
        public int UwagiMiejsce
        {
            get
            {
                return UwagiMiejscem;
            }
            set
            {
                UwagiMiejscem = value;
            }
        }

        /// <summary>
        /// The constructor forces it to JakoOpisWKomorceDokument when IsPlik is true.
        /// </summary>
        public int OpisPozMiejsce
        {
            get
            {
                return OpisPozMiejscem;
            }
            set
            {
                OpisPozMiejscem = value;
            }
        }

        public bool WycofajSkutekMag
        {
            get
            {
                return WycofajSkutekMagm;
            }
            set
            {
                WycofajSkutekMagm = value;
            }
        }
        /// <summary>
        /// The constructor forces it to false when IsPlik is true.
        /// </summary>
        public bool DodajNrZrodlowy
        {
            get
            {
                return DodajNrZrodlowym;
            }
            set
            {
                DodajNrZrodlowym = value;
            }
        }

        public string OpisPoz
        {
            get
            {
                return OpisPozm;
            }
            set
            {
                OpisPozm = value;
            }
        }

        public int TypDok
        {
            get
            {
                return TypDokm;
            }
            set
            {
                TypDokm = value;
            }
        }

        public int IdDokZrodlowy
        {
            get
            {
                return IdDokZrodlowym;
            }
            set
            {
                IdDokZrodlowym = value;
            }
        }
        /// <summary>
        /// Saved to PgData1, but every load resets it to today.
        /// </summary>
        public DateTime DataWystaw
        {
            get
            {
                return DataWystawm;
            }
            set
            {
                DataWystawm = value;
            }
        }

        /// <summary>
        /// Its label comes from GenNazwaData2, which is empty for any document type other than
        /// sprzZ and PW.
        /// </summary>
        public DateTime Data2
        {
            get
            {
                return Data2m;
            }
            set
            {
                Data2m = value;
            }
        }

        /// <summary>
        /// Saved to PgData3; its label comes from GenNazwaData3.
        /// </summary>
        public DateTime Data3
        {
            get
            {
                return Data3m;
            }
            set
            {
                Data3m = value;
            }
        }


        /// <summary>
        /// Changing it after construction does not reapply the constructor's file overrides, and it
        /// changes the row that SaveToDatabase targets.
        /// </summary>
        public bool IsPlik
        {
            get
            {
                return IsPlikm;
            }
            set
            {
                IsPlikm = value;
            }
        }

        /// <summary>
        /// Read from PgTerminKredytuKup and written back as its int value.
        /// </summary>
        public ParamGetDok.TerminKredytu TerminKredytuKup
        {
            get
            {
                return TerminKredytum;
            }
            set
            {
                TerminKredytum = value;
            }
        }

        /// <summary>
        /// Read from PgFormaPlatn and written back as its int value; the label comes from
        /// Get(FormaPlatn).
        /// </summary>
        public ParamGetDok.FormaPlatn FormaPlatnosci
        {
            get
            {
                return FormaPlatnm;
            }
            set
            {
                FormaPlatnm = value;
            }
        }

        /// <summary>
        /// JakZrodlo gets the same source-document label as the other settings; values outside the
        /// four members give an empty string.
        /// </summary>
        public static string Get(ParamGetDok.FormaPlatn item)
        {
            switch (item)
            {
                case ParamGetDok.FormaPlatn.JakZrodlo:
                    return "Jak dokument źródłowy";
                case ParamGetDok.FormaPlatn.Gotowka:
                    return "Gotówka";
                case ParamGetDok.FormaPlatn.ZaplaconoPrzelewem:
                    return "Przelewem";
                case ParamGetDok.FormaPlatn.KredytKupiecki:
                    return "Kredyt kupiecki";
                default:
                    break;
            }
            return string.Empty;
        }
    }
}
