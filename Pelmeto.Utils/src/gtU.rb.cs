namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from rb_Id at 0 to rb_TypIdentyfikacjiPlatnosci at 18. rb_Id is int
        /// but rb_IdObiektu (11) is DBBigInt, and the last column is typed
        /// elekTypIdentyfikacjiPlatnosci.
        /// </summary>
        public enum rb {
            rb_Id, // int
            rb_Nazwa, // string
            rb_TypObiektu, // int
            rb_Numer, // string
            rb_Bank, // string
            rb_IBAN, // string
            rb_IdWaluty, // int
            rb_Podstawowy, // bool
            rb_Opis, // string
            rb_Analityka, // int
            rb_Status, // byte
            rb_IdObiektu, // DBBigInt
            rb_ZFSS, // bool
            rb_US, // bool
            rb_PodstawowyWirtualny, // bool
            rb_Mnemonik, // string
            rb_Licznik, // decimal
            rb_Wirtualny, // bool
            rb_TypIdentyfikacjiPlatnosci // elekTypIdentyfikacjiPlatnosci
        }
    }
}
