namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from wzw_Id at 0 to wzw_Widoczny at 15. The DBBigInt columns at 6–9
        /// run NaglowekRaportu, NaglowekStrony, StopkaStrony, StopkaRaportu.
        /// </summary>
        public enum wzw {
            wzw_Id, // DBBigInt
            wzw_Typ, // int
            wzw_Zrodlo, // int
            wzw_Nazwa, // string
            wzw_TypPliku, // int
            wzw_IloscKopii, // int
            wzw_NaglowekRaportuId, // DBBigInt
            wzw_NaglowekStronyId, // DBBigInt
            wzw_StopkaStronyId, // DBBigInt
            wzw_StopkaRaportuId, // DBBigInt
            wzw_UkladStrony, // int
            wzw_Zablokowany, // bool
            wzw_Jezyk, // string
            wzw_Wersja, // int
            wzw_WysuwajStrone, // int
            wzw_Widoczny // bool
        }
    }
}
