namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from pwp_Id at 0 to pwp_SortSelect at 15. DefData to DefKwota sit
        /// at 8–11, and pwp_DefFk sits apart at 14.
        /// </summary>
        public enum pwp {
            pwp_Id, // int
            pwp_TypObiektu, // int
            pwp_Pole, // int
            pwp_Typ, // int
            pwp_Format, // string
            pwp_Nazwa, // string
            pwp_RodzajSlownika, // int
            pwp_Wymagane, // bool
            pwp_DefData, // Nullable&lt;DateTime&gt;
            pwp_DefLiczba, // int
            pwp_DefTekst, // string
            pwp_DefKwota, // decimal
            pwp_IdSlownika, // DBBigInt
            pwp_Select, // string
            pwp_DefFk, // DBBigInt
            pwp_SortSelect // int
        }
    }
}
