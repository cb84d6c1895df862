namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from tw_Id at 0 to tw_StanMaks at 61. tw_StanMin sits far from it,
        /// at 25.
        /// </summary>
        public enum tw {
            tw_Id, // int
            tw_Zablokowany, // bool
            tw_Rodzaj, // int
            tw_Symbol, // string
            tw_Nazwa, // string
            tw_Opis, // string
            tw_IdVatSp, // int
            tw_IdVatZak, // int
            tw_JakPrzySp, // byte
            tw_JednMiary, // string
            tw_PKWiU, // string
            tw_SWW, // string
            tw_IdRabat, // int
            tw_IdOpakowanie, // int
            tw_PrzezWartosc, // bool
            tw_IdPodstDostawca, // int
            tw_DostSymbol, // string
            tw_CzasDostawy, // int
            tw_UrzNazwa, // string
            tw_PLU, // string
            tw_PodstKodKresk, // string
            tw_IdTypKodu, // int
            tw_CenaOtwarta, // bool
            tw_WagaEtykiet, // decimal
            tw_KontrolaTW, // bool
            tw_StanMin, // decimal
            tw_JednStanMin, // string
            tw_DniWaznosc, // int
            tw_IdGrupa, // int
            tw_WWW, // string
            tw_SklepInternet, // bool
            /// <summary>
            /// tw_Pole1 to tw_Pole6 (31–36) are string, but tw_Pole7 and tw_Pole8 (37–38) are
            /// DBBigInt, so the Pole columns cannot all be read the same way.
            /// </summary>
            tw_Pole1, // string
            tw_Pole2, // string
            tw_Pole3, // string
            tw_Pole4, // string
            tw_Pole5, // string
            tw_Pole6, // string
            tw_Pole7, // DBBigInt
            tw_Pole8, // DBBigInt
            tw_Uwagi, // string
            /// <summary>
            /// tw_Logo, at 40, is NTLongBlob.
            /// </summary>
            tw_Logo, // NTLongBlob
            tw_Usuniety, // bool
            tw_Objetosc, // decimal
            tw_Masa, // decimal
            tw_Charakter, // int
            tw_JednMiaryZak, // int
            tw_JMZakInna, // decimal
            tw_KodTowaru, // string
            tw_IdKrajuPochodzenia, // int
            tw_IdUJM, // int
            tw_JednMiarySprz, // int
            tw_JMSprzInna, // decimal
            tw_SerwisAukcyjny, // int
            tw_IdProducenta, // int
            tw_SprzedazMobilna, // bool
            tw_IsFundPromocji, // bool
            tw_IdFundPromocji, // int
            tw_DomyslnaKategoria, // int
            /// <summary>
            /// tw_Wysokosc, tw_Szerokosc and tw_Glebokosc sit at 58–60, apart from tw_Objetosc (42)
            /// and tw_Masa (43).
            /// </summary>
            tw_Wysokosc, // decimal
            tw_Szerokosc, // decimal
            tw_Glebokosc, // decimal
            tw_StanMaks // decimal
        }
    }
}
