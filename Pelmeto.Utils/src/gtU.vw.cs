namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Its only member shares its name with the separate enum type below.
        /// </summary>
        public enum vw {
            vwDok4ZamGrid // widok Dok4ZamGrid
        }

        /// <summary>
        /// Zero-based positions 0–6. The trailing comma adds no value.
        /// </summary>
        public enum vwDok4ZamGrid {
            pow_NrPelny, // string
            pow_DataWyst, // DateTime
            zre_KwWartosc, // decimal
            statusreal, // decimal
            statusrez, // decimal
            blokada, // bool
            ss_PrzetworzonoZKwZD, // decimal
        }
    }
}
