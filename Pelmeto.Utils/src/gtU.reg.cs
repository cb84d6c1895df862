/*
 * Enumerates two names, valued 0 and 1; each comment notes its type.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum reg {
            reg_Id, // int
            reg_Nazwa // string
        }
    }
}
