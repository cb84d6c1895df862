namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from wl_Id at 0 to wl_Aktywna at 4. wl_LiczbaJednostek is decimal.
        /// </summary>
        public enum wl {
            wl_Id, // int
            wl_Symbol, // string
            wl_Nazwa, // string
            wl_LiczbaJednostek, // decimal
            wl_Aktywna // bool
        }
    }
}
