namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions. mag_Glowny is at index 6 and mag_POS at 7.
        /// </summary>
        public enum mag {
            mag_Id, // int
            mag_Symbol, // string
            mag_Nazwa, // string
            mag_Status, // byte
            mag_Opis, // string
            mag_Analityka, // int
            mag_Glowny, // NTTINYINT
            mag_POS // bool
        }
    }
}
