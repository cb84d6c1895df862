namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Same layout as mv: mvu_Id 0 through mvu_IdObiektu 4.
        /// </summary>
        public enum mvu {
            mvu_Id, // int
            mvu_Rok, // int
            mvu_Kwartal, // int
            mvu_Metoda, // int
            mvu_IdObiektu // int
        }
    }
}
