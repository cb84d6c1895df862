namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions in line order, from pd_Id at 0 to pd_KlientEmail at 61. pd_Id is
        /// DBBigInt, not int.
        /// </summary>
        public enum pd {
            pd_Id, // DBBigInt
            pd_Obraz, // string
            pd_TypKsiegowosci, // int
            /// <summary>
            /// The Lic, LicUz and LicKor groups occupy 3–13, 14–19 and 20–26. They hold different
            /// fields in a different order: Ulica comes before Kod in Lic and LicKor, but after
            /// Miejscowosc in LicUz. The same offset therefore does not give the same field.
            /// </summary>
            pd_LicInneDane, // string
            pd_LicNazwaFirmy, // string
            pd_LicUlica, // string
            pd_LicKod, // string
            pd_LicMiejscowosc, // string
            pd_LicWojewodztwo, // string
            pd_LicNIP, // string
            pd_LicTelefon, // string
            pd_LicFaks, // string
            pd_LicEmail, // string
            pd_LicOsobaOdp, // string
            pd_LicUzInneDane, // string
            pd_LicUzKod, // string
            pd_LicUzMiejscowosc, // string
            pd_LicUzUlica, // string
            pd_LicUzTelefon, // string
            pd_LicUzOsobaOdp, // string
            pd_LicKorInneDane, // string
            pd_LicKorNazwa, // string
            pd_LicKorUlica, // string
            pd_LicKorKod, // string
            pd_LicKorWojewodztwo, // string
            pd_LicKorMiejscowosc, // string
            pd_LicKorOsobaOdp, // string
            pd_Regon, // string
            pd_FormaPrawna, // byte
            pd_TypDzialalnosci, // int
            pd_DzHandlowa, // bool
            pd_DzUslugowa, // bool
            pd_DzProdukcyjna, // bool
            pd_RachBankowy, // string
            pd_Kasa, // string
            pd_UrzSkarbowy, // string
            pd_OsobaFizyczna, // bool
            pd_IdWlasciciela, // DBBigInt
            pd_WWW, // string
            pd_Email, // string
            pd_OpisDzialalnosci, // string
            /// <summary>
            /// The Nullable&lt;DateTime&gt; columns here, at 41 and 46, may hold no date.
            /// </summary>
            pd_DataRozpDzial, // Nullable&lt;DateTime&gt;
            pd_OrganZaloz, // string
            pd_OrganRejestrowy, // string
            pd_NazwaRejestru, // string
            pd_NumerRejestru, // string
            pd_DataRejestracji, // Nullable&lt;DateTime&gt;
            pd_KodEKD, // string
            pd_KodKGN, // string
            pd_PlatKarSprzedaz, // bool
            pd_PlatKarZakup, // bool
            pd_PlatOdrocz, // bool
            pd_MiesiacPierwszejWyplaty, // int
            pd_RokBoHopGrat, // int
            pd_PodVATZarejestrowanyWUE, // bool
            pd_NIPUE, // string
            pd_NazwaDlaPlatnika, // string
            pd_TypKadr, // int
            pd_InfoHtml, // bool
            pd_CRM, // bool
            pd_AnkDemo, // bool
            pd_KlientEmail // string
        }
    }
}
