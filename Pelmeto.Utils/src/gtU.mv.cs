namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Same layout as mvu: mv_Id 0 through mv_IdObiektu 4.
        /// </summary>
        public enum mv {
            mv_Id, // int
            mv_Rok, // int
            mv_Kwartal, // int
            mv_Metoda, // int
            mv_IdObiektu // int
        }
    }
}
