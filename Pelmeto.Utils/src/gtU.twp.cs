namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions. twp_Nazwa has eight columns (1–8), while the per-price groups have
        /// ten: NazwaCenyN is at 8+N, DomNarzutN at 18+N and WalutaCenyN at 28+N. For example,
        /// twp_DomNarzut3 is 21.
        /// </summary>
        public enum twp {
            twp_Id, // int
            twp_Nazwa1, // string
            twp_Nazwa2, // string
            twp_Nazwa3, // string
            twp_Nazwa4, // string
            twp_Nazwa5, // string
            twp_Nazwa6, // string
            twp_Nazwa7, // string
            twp_Nazwa8, // string
            twp_NazwaCeny1, // string
            twp_NazwaCeny2, // string
            twp_NazwaCeny3, // string
            twp_NazwaCeny4, // string
            twp_NazwaCeny5, // string
            twp_NazwaCeny6, // string
            twp_NazwaCeny7, // string
            twp_NazwaCeny8, // string
            twp_NazwaCeny9, // string
            twp_NazwaCeny10, // string
            twp_DomNarzut1, // decimal
            twp_DomNarzut2, // decimal
            twp_DomNarzut3, // decimal
            twp_DomNarzut4, // decimal
            twp_DomNarzut5, // decimal
            twp_DomNarzut6, // decimal
            twp_DomNarzut7, // decimal
            twp_DomNarzut8, // decimal
            twp_DomNarzut9, // decimal
            twp_DomNarzut10, // decimal
            /// <summary>
            /// WalutaCeny is int, unlike the decimal DomNarzut before it.
            /// </summary>
            twp_WalutaCeny1, // int
            twp_WalutaCeny2, // int
            twp_WalutaCeny3, // int
            twp_WalutaCeny4, // int
            twp_WalutaCeny5, // int
            twp_WalutaCeny6, // int
            twp_WalutaCeny7, // int
            twp_WalutaCeny8, // int
            twp_WalutaCeny9, // int
            twp_WalutaCeny10 // int
        }
    }
}
