namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions. pwr_Id and pwr_IdWspolnika are DBBigInt, and pwr_Platnosc is at 4.
        /// </summary>
        public enum pwr {
            pwr_Id, // DBBigInt
            pwr_IdWspolnika, // DBBigInt
            pwr_RokOd, // int
            pwr_Wartosc, // decimal
            pwr_Platnosc // decimal
        }
    }
}
