namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from robr_Id at 0 to robr_DataZamkniecia at 10. Only that last date
        /// is nullable.
        /// </summary>
        public enum robr {
            robr_Id, // DBBigInt
            robr_Symbol, // string
            robr_DataOd, // DateTime
            robr_DataDo, // DateTime
            robr_WariantRZS, // int
            robr_WariantPP, // int
            robr_Zamkniety, // bool
            robr_PlatnoscCIT, // int
            robr_IdObiektu, // DBBigInt
            robr_IdZamykajacego, // DBBigInt
            robr_DataZamkniecia // Nullable&lt;DateTime&gt;
        }
    }
}
