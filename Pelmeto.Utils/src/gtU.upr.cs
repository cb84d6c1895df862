namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from upr_Id at 0 to upr_Magazynowe at 5. upr_Checked is byte.
        /// </summary>
        public enum upr {
            upr_Id, // int
            upr_Nazwa, // string
            upr_Program, // int
            upr_Modul, // int
            upr_Checked, // byte
            upr_Magazynowe // bool
        }
    }
}
