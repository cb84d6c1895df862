/*
 * Enumerates two names, valued 0 and 1; comments give int and string.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum woj {
            woj_Id, // int
            woj_Nazwa // string
        }
    }

}
