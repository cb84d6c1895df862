namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions: vt_WartNetto, vt_WartVat and vt_WartBrutto are at 4, 5 and 6.
        /// </summary>
        public enum vt {
            vt_Id, // int
            vt_DokId, // int
            vt_VatId, // int
            vt_VatProc, // decimal
            vt_WartNetto, // decimal
            vt_WartVat, // decimal
            vt_WartBrutto // decimal
        }
    }
}
