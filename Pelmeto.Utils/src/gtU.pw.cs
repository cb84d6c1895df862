namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions in line order, from pw_Id (DBBigInt) at 0 to
        /// pw_IdentyfikacjaPodatkowa at 55.
        /// </summary>
        public enum pw {
            pw_Id, // DBBigInt
            pw_Imie, // string
            pw_Imie2, // string
            pw_Nazwisko, // string
            pw_DataUrodzenia, // Nullable&lt;DateTime&gt;
            pw_MiejsceUrodzenia, // string
            pw_Obywatelstwo, // string
            pw_Pesel, // string
            pw_NIP, // string
            pw_IdUS, // int
            pw_Udzial, // decimal
            pw_Email, // string
            pw_TypIdentyfikatora, // int
            pw_NumerIdentyfikatora, // string
            pw_TytulUbezpieczenia, // string
            pw_PrawoDoEmer, // string
            /// <summary>
            /// Each Stopien block is a value followed by its Od and Do dates, at 16–18 and 19–21.
            /// </summary>
            pw_StopienNiepelnosprawnosci, // int
            pw_StopienNiepelnosprawnosciOd, // Nullable&lt;DateTime&gt;
            pw_StopienNiepelnosprawnosciDo, // Nullable&lt;DateTime&gt;
            pw_StopienNiezdolnosciDoPracy, // int
            pw_StopienNiezdolnosciDoPracyOd, // Nullable&lt;DateTime&gt;
            pw_StopienNiezdolnosciDoPracyDo, // Nullable&lt;DateTime&gt;
            pw_GenDeklaracja, // bool
            pw_OsobaWspolpracujaca, // bool
            /// <summary>
            /// The Zas columns come in LiczbaOsob/Kwota pairs at 24–29. The Kwota half is typed
            /// bool.
            /// </summary>
            pw_ZasRodzLiczbaOsob, // int
            pw_ZasRodzKwota, // bool
            pw_ZasPielegLiczbaOsob, // int
            pw_ZasPielegKwota, // bool
            pw_ZasWychLiczbaOsob, // int
            pw_ZasWychKwota, // bool
            pw_Aktywny, // bool
            pw_Skl_McNaliczania, // int
            /// <summary>
            /// Naliczanie (32–37) and Koszty (38–43) list Em, Rent, Chor, Wyp, Zdr and FP in the
            /// same order. Pit5 (44–48) has no FP entry, so a same-offset lookup stops one short.
            /// </summary>
            pw_SklUbezpEm_Naliczanie, // bool
            pw_SklUbezpRent_Naliczanie, // bool
            pw_SklUbezpChor_Naliczanie, // bool
            pw_SklUbezpWyp_Naliczanie, // bool
            pw_SklUbezpZdr_Naliczanie, // bool
            pw_SklFP_Naliczanie, // bool
            pw_SklUbezpEm_Koszty, // bool
            pw_SklUbezpRent_Koszty, // bool
            pw_SklUbezpChor_Koszty, // bool
            pw_SklUbezpWyp_Koszty, // bool
            pw_SklUbezpZdr_Koszty, // bool
            pw_SklFP_Koszty, // bool
            pw_SklUbezpEm_Pit5, // bool
            pw_SklUbezpRent_Pit5, // bool
            pw_SklUbezpChor_Pit5, // bool
            pw_SklUbezpWyp_Pit5, // bool
            pw_SklUbezpZdr_Pit5, // bool
            pw_PodstawaSpolIndywidualna, // bool
            pw_PodstawaZdrIndywidualna, // bool
            pw_PodstawaChWyIndywidualna, // bool
            pw_NrAnalityka, // int
            pw_IdRachunkuWirtualnego, // int
            pw_CzyZalPit28, // bool
            pw_IdentyfikacjaPodatkowa // string
        }
    }
}
