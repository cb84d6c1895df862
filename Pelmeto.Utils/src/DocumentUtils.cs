using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Names and lookups of the host's documents, contractors, products, warehouses, categories
    /// and flags. Tables and columns are named through the enums here and in gtU.
    /// </summary>
    public class DocumentUtils
    {
        /// <summary>
        /// Document types as the host numbers them.
        /// </summary>
        public enum DocumentType
        {
            FSO = 1,
            sprzZ = 2,
            ZK = 3,
            PW = 16
        }

        public enum eTypKategorii
        {
            kategoria
        }

        /// <summary>
        /// Columns of the host's flags (fl__Flagi) and of FlagiToDataTable.
        /// </summary>
        public enum flg
        {
            IdFlagi,
            Nazwa,
            Synchr,
            IdGrupy
        }

        /// <summary>
        /// Columns of the host's documents (dok__Dokument) and of the documents list.
        /// </summary>
        public enum DocumentColumn
        {
            ID,
            Data,
            Typ,
            NumerPelny
        }

        public enum QueryField
        {
            KhSkrot,
            kh__Kontrahent,
            na38_SufiksNazwyStawki,
            na45_SzablImpItem,
            kat_Id,
            kat_Nazwa,
            kat_Typ
        }

        /// <summary>
        /// Address fields of a contractor; Get gives the column name.
        /// </summary>
        public enum adr
        {
            Symbol
        }

        public enum kh
        {
            kh_Id,
            kh_Symbol,
            kh_TerminPlatnosci
        }

        public enum vat
        {
            Vat_nieokreslony,
            Vat_0_procent
        }

        public enum twp
        {
            twp0_Id
        }

        /// <summary>
        /// The display name of a document type; an empty string for any other value.
        /// </summary>
        public static string Get(DocumentType typ)
        {
            switch (typ)
            {
                case DocumentType.FSO:
                    return "Faktura sprzedaży";
                case DocumentType.sprzZ:
                    return "Sprzedaż z wydaniem z magazynu";
                case DocumentType.ZK:
                    return "Zamówienie od klienta";
                case DocumentType.PW:
                    return "Przyjęcie wewnętrzne";
                default:
                    return string.Empty;
            }
        }

        public static string Get(adr pole)
        {
            return "adr_" + pole;
        }

        public static string Get(DocumentColumn kolumna)
        {
            return kolumna.ToString();
        }

        /// <summary>
        /// Flags are grouped by the type number of the documents they mark.
        /// </summary>
        public static int GetGrupaFlagByTypDok(DocumentType typ)
        {
            return (int)typ;
        }

        /// <summary>
        /// Single values looked up by symbol, name or id; 0 or an empty string when nothing
        /// matches.
        /// </summary>
        public static class tab
        {
            public static int GetIdKhBySymbol(string symbol)
            {
                return MsSqlU.ExeComToInt("select " + kh.kh_Id + " from " + gtU.na.kh__Kontrahent + " where " + kh.kh_Symbol + " = @p0", symbol);
            }

            /// <summary>
            /// A product's id by its symbol or, when no symbol matches, by its name.
            /// </summary>
            public static int GetIdTowaruBySymbolOrNazwa(string tekst)
            {
                string sql = "select " + gtU.tw.tw_Id + " from " + gtU.na.tw__Towar + " where ";
                int id = MsSqlU.ExeComToInt(sql + gtU.tw.tw_Symbol + " = @p0", tekst);
                if (id == 0)
                {
                    id = MsSqlU.ExeComToInt(sql + gtU.tw.tw_Nazwa + " = @p0", tekst);
                }
                return id;
            }

            public static string GetNazwaMagazynuById(int id)
            {
                return Tekst(gtU.mag.mag_Nazwa, gtU.na.sl_Magazyn, gtU.mag.mag_Id, id);
            }

            public static string GetNazwaKategoriiById(int id)
            {
                return Tekst(QueryField.kat_Nazwa, gtU.na.sl_Kategoria, QueryField.kat_Id, id);
            }

            public static string GetNazwaFlagiById(int id)
            {
                return Tekst(flg.Nazwa, gtU.na.fl__Flagi, flg.IdFlagi, id);
            }

            public static string GetNrDokById(int id)
            {
                return Tekst(DocumentColumn.NumerPelny, gtU.na.dok__Dokument, DocumentColumn.ID, id);
            }

            private static string Tekst(object kolumna, object tabela, object kolumnaId, int id)
            {
                return Convert.ToString(MsSqlU.ExeComToObject("select " + kolumna + " from " + tabela + " where " + kolumnaId + " = @p0", id));
            }
        }

        /// <summary>
        /// Lists for the lookups: the id in the first column, the name in the second.
        /// </summary>
        public static class Listy
        {
            public static DataTable MagazynyToDataTable(bool tylkoGlowny)
            {
                return MsSqlU.ExeComToDataTable(
                    "select " + gtU.mag.mag_Id + ", " + gtU.mag.mag_Nazwa + " from " + gtU.na.sl_Magazyn
                    + (tylkoGlowny ? " where " + gtU.mag.mag_Glowny + " = 1" : string.Empty)
                    + " order by " + gtU.mag.mag_Nazwa);
            }

            public static DataTable KategorieToDataTable(eTypKategorii typ)
            {
                return MsSqlU.ExeComToDataTable(
                    "select " + QueryField.kat_Id + ", " + QueryField.kat_Nazwa + " from " + gtU.na.sl_Kategoria
                    + " where " + QueryField.kat_Typ + " = @p0 order by " + QueryField.kat_Nazwa, (int)typ);
            }

            /// <summary>
            /// The flags of a group with their Synchr, the 1-based image number in ImageListFlagi.
            /// </summary>
            public static DataTable FlagiToDataTable(int grupa)
            {
                return MsSqlU.ExeComToDataTable(
                    "select " + flg.IdFlagi + ", " + flg.Nazwa + ", " + flg.Synchr + " from " + gtU.na.fl__Flagi
                    + " where " + flg.IdGrupy + " = @p0 order by " + flg.Nazwa, grupa);
            }

            /// <summary>
            /// Images of the flags, blank placeholders.
            /// </summary>
            public static ImageList ImageListFlagi()
            {
                ImageList lista = new ImageList();
                for (int i = 0; i < 8; i++)
                {
                    lista.Images.Add(new Bitmap(16, 16));
                }
                return lista;
            }
        }
    }
}
