/*
 * Enumerates four names, valued 0 to 3; comments give each type, one DBBigInt.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum wzd {
            wzd_Id, // int
            wzd_WzorzecId, // DBBigInt
            wzd_NazwaKomputera, // string
            wzd_Typ // int
        }
    }
}
