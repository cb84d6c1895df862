namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions in case-insensitive alphabetical order of name, from adr__Ewid at 0
        /// to zst__Ewid at 57. Appending keeps existing values but breaks that ordering. Inserting
        /// in order keeps the ordering but shifts every later value.
        /// </summary>
        public enum na {
            adr__Ewid, // DBBigInt
            adr_Historia, // NTTINYINT
            dekl__Ewid, // DBBigInt
            dekl_eDekl, // DBBigInt
            dekl_Wersja, // int
            dok__Dokument, // DBBigInt
            dok_Pozycja, // int
            dok_Vat, // NTTINYINT
            fl__Flagi, // DBBigInt
            fl_Grupy, // int
            fl_Wartosc, // NTTINYINT
            kh__Kontrahent, // DBBigInt
            kh_CechaKh, // int
            kh_Pracownik, // NTTINYINT
            nz__Finanse, // int
            pd__Podmiot, // DBBigInt
            pd_RokObrotowy, // DBBigInt
            pd_Uprawnienie, // int
            pd_Uzytkownik, // int
            pd_UzytkUpraw, // int
            pd_Wspolnik, // DBBigInt
            pd_WspolnikPodatek, // DBBigInt
            pk_PlanKont, // int
            pw_Dane, // DBBigInt
            pw_Pole, // int
            rb__RachBankowy, // int
            sl_CechaKh, // int
            sl_CechaTw, // int
            sl_CrmRegion, // int
            sl_FormaDzialaniaWindykacyjnego, // int
            sl_GrupaKh, // int
            sl_GrupaTw, // int
            sl_KalendWyjatek, // DBBigInt
            sl_Kategoria, // int
            sl_KrajPochodzenia, // int
            sl_Magazyn, // int
            sl_Panstwo, // int
            sl_Rabat, // int
            sl_StawkaVAT, // int
            sl_Waluta, // int
            sl_Wojewodztwo, // int
            tw__Towar, // DBBigInt
            tw_CechaTw, // int
            tw_Cena, // int
            tw_KodKreskowy, // int
            tw_Parametr, // NTTINYINT
            tw_Stan, // int
            tw_ZdjecieTw, // DBBigInt
            vat_MetodaRozl, // int
            vat_MetodaRozlUE, // int
            wy_WzDomyslny, // DBBigInt
            wy_Wzorzec, // DBBigInt
            zd__Zadanie, // int
            zd_Historia, // DBBigInt
            zd_Opis, // DBBigInt
            zd_Rozrachunek, // DBBigInt
            zd_Uczestnik, // DBBigInt
            /// <summary>
            /// Highest value, 57. A new last entry would be 58.
            /// </summary>
            zst__Ewid // int
        }
    }
}
