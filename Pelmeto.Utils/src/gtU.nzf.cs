namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions in line order: nzf_Id is 0 and nzf_IdTransakcjiVat is 77. Any
        /// insertion or move shifts every later index.
        /// </summary>
        public enum nzf {
            nzf_Id, // int
            nzf_Data, // DateTime
            /// <summary>
            /// Nullable&lt;DateTime&gt; columns may hold no date, so read them without assuming a
            /// value.
            /// </summary>
            nzf_TerminPlatnosci, // Nullable&lt;DateTime&gt;
            nzf_Typ, // int
            /// <summary>
            /// Each amount is followed by its ...Waluta column one position later: 4/5, 6/7 and
            /// 8/9.
            /// </summary>
            nzf_WartoscPierwotna, // decimal
            nzf_WartoscPierwotnaWaluta, // decimal
            nzf_Wartosc, // decimal
            nzf_WartoscWaluta, // decimal
            nzf_Splata, // decimal
            nzf_SplataWaluta, // decimal
            nzf_IdWaluty, // int
            nzf_Kurs, // decimal
            nzf_RodzajKursu, // int
            nzf_Tytulem, // string
            nzf_TypOdsetek, // int
            nzf_StopaOdsetek, // decimal
            nzf_DataOstatniejSplaty, // Nullable&lt;DateTime&gt;
            nzf_IdDokumentAuto, // DBBigInt
            /// <summary>
            /// Each Id column here is followed by its ...Hist column: IdAdresu/IdHistoriiAdresu at
            /// 18/19, IdRachunku/IdRachunkuHist at 45/46, and IdRachObiekt/IdRachObiektHist at
            /// 53/54.
            /// </summary>
            nzf_IdAdresu, // DBBigInt
            nzf_IdHistoriiAdresu, // DBBigInt
            nzf_IdObiektu, // DBBigInt
            nzf_TypObiektu, // int
            nzf_Status, // int
            nzf_PRB, // bool
            nzf_IdKategorii, // int
            nzf_IdWystawil, // int
            nzf_Odebral, // string
            nzf_Wystawil, // string
            nzf_Przeniesiony, // bool
            nzf_Nota, // string
            nzf_Podtyp, // int
            nzf_Zrodlo, // int
            nzf_Program, // int
            nzf_IdRozrachunku, // DBBigInt
            nzf_Powiazanie, // DBBigInt
            nzf_Korekta, // bool
            nzf_Transakcja, // DBBigInt
            nzf_IdKasy, // DBBigInt
            nzf_Numer, // int
            nzf_NumerPelny, // string
            nzf_Import, // int
            nzf_Opis, // Nullable&lt;DateTime&gt;
            nzf_GenerujTytulem, // bool
            nzf_Zaliczka, // bool
            nzf_DlaNieznany, // bool
            nzf_IdRachunku, // DBBigInt
            nzf_IdRachunkuHist, // DBBigInt
            nzf_NumerWyciagu, // int
            nzf_DataUzgodnienia, // Nullable&lt;DateTime&gt;
            nzf_WyslanaHB, // bool
            nzf_Wydrukowana, // bool
            nzf_ObslugaRachunku, // bool
            nzf_Gotowkowa, // bool
            nzf_IdRachObiekt, // DBBigInt
            nzf_IdRachObiektHist, // DBBigInt
            nzf_TypPrzelewu, // int
            /// <summary>
            /// The ZUS and Pod columns form one run from 56 to 63. nzf_ZUSNrDecyzji sits apart at
            /// 65, after nzf_Transfer.
            /// </summary>
            nzf_ZUSPodIdentyfikator, // string
            nzf_ZUSPodTypIdentyfikatora, // int
            nzf_ZUSTypWplaty, // string
            nzf_ZUSDeklaracja, // string
            nzf_ZUSNrDeklaracji, // string
            nzf_PodSymbol, // string
            nzf_PodIdentyfikacjaZobowiazania, // string
            nzf_PodOkres, // string
            nzf_Transfer, // bool
            nzf_ZUSNrDecyzji, // string
            nzf_IdRozliczenia, // int
            nzf_Flaga, // int
            nzf_FlagaZmianaPersonelId, // DBBigInt
            nzf_FlagaZmianaCzas, // Nullable&lt;DateTime&gt;
            nzf_DataKursu, // Nullable&lt;DateTime&gt;
            nzf_IdBanku, // int
            nzf_LiczbaJednostek, // decimal
            nzf_RodzajSplaty, // int
            nzf_IdRachunkuWirtualnego, // DBBigInt
            nzf_TypKorekty, // int
            nzf_MetodaKasowa, // bool
            nzf_IdTransakcjiVat // DBBigInt
        }
    }
}
