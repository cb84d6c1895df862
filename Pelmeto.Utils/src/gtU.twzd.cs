namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Members carry the zd_ prefix. zd_CRC, at 4, is uint.
        /// </summary>
        public enum twzd {
            zd_Id, // int
            zd_IdTowar, // int
            zd_Zdjecie, // NTLongBlob
            zd_Glowne, // bool
            zd_CRC // uint
        }
    }
}
