namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions. rt_id uses a lower-case id, unlike the other enums' _Id.
        /// </summary>
        public enum rt {
            rt_id, // int
            rt_Nazwa, // string
            rt_Rodzaj, // int
            rt_Procent // decimal
        }
    }
}
