namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions: ob_Id is 0 and ob_KategoriaId is 28. The block from ob_Ilosc (11)
        /// to ob_VatProc (24) also holds the non-decimal ob_Jm (13) and ob_VatId (23).
        /// </summary>
        public enum ob {
            ob_Id, // int
            ob_DoId, // int
            ob_Znak, // short
            ob_Status, // byte
            ob_DokHanId, // int
            ob_DokMagId, // int
            ob_TowId, // int
            ob_TowRodzaj, // int
            ob_Opis, // string
            ob_DokHanLp, // short
            ob_DokMagLp, // short
            ob_Ilosc, // decimal
            ob_IloscMag, // decimal
            ob_Jm, // string
            ob_CenaMag, // decimal
            ob_CenaWaluta, // decimal
            ob_CenaNetto, // decimal
            ob_CenaBrutto, // decimal
            ob_Rabat, // decimal
            ob_WartMag, // decimal
            ob_WartNetto, // decimal
            ob_WartVat, // decimal
            ob_WartBrutto, // decimal
            ob_VatId, // int
            ob_VatProc, // decimal
            ob_Termin, // Nullable&lt;DateTime&gt;
            ob_MagId, // int
            ob_NumerSeryjny, // string
            ob_KategoriaId // int
        }
    }
}
