/*
 * Enumerates three int-typed names, valued 0 to 2 in declaration order.
 */
namespace Pelmeto.Utils {
    public partial class gtU {
        public enum uzup {
            uzup_Id, // int
            uzup_UzytkId, // int
            uzup_UprawId // int
        }
    }
}
