using System;

namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from slw_Id at 0 to slw_Ustawowy at 8. slw_Rodzaj is bool.
        /// </summary>
        public enum slw {
            slw_Id, // int
            slw_IdKalend, // int
            slw_IdAtrybut, // int
            slw_Data, // DateTime
            slw_Nazwa, // string
            slw_Rodzaj, // bool
            slw_IleDzienne, // decimal
            slw_IleNocne, // decimal
            slw_Ustawowy // bool
        }
    }
}
