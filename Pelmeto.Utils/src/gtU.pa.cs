/*
 * Enumerates four names, valued 0 to 3 by declaration order; comments give types.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum pa {
            pa_Id, // int
            pa_Nazwa, // string
            pa_KodPanstwaUE, // string
            pa_CzlonekUE // bool
        }
    }
}
