namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions with no own Id column: st_TowId 0 and st_MagId 1 come first.
        /// </summary>
        public enum st {
            st_TowId, // int
            st_MagId, // int
            st_Stan, // decimal
            st_StanMin, // decimal
            st_StanRez, // decimal
            st_StanMax // decimal
        }
    }
}
