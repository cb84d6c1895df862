/*
 * Enumerates three names, valued 0 to 2; trailing comments note each one's type.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum krp {
            krp_Id, // int
            krp_Kod, // string
            krp_Nazwa // string
        }
    }
}
