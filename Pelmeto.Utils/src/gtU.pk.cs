namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions: pk_Id is 0 and pk_Domena is 32. pk_Id, pk_IdKh and pk_IdGrupa are
        /// DBBigInt, while the Id columns from 21 to 28 are int.
        /// </summary>
        public enum pk {
            pk_Id, // DBBigInt
            pk_IdKh, // DBBigInt
            pk_Imie, // string
            pk_Nazwisko, // string
            pk_EMail, // string
            pk_Telefon, // string
            pk_TelKomorka, // string
            pk_Podstaw, // bool
            pk_Stanowisko, // string
            pk_Zablokowany, // bool
            pk_IdGrupa, // DBBigInt
            pk_ZgodaDO, // bool
            pk_ZgodaMark, // byte
            pk_ZgodaEMail, // bool
            /// <summary>
            /// pk_Grafika, at 14, is NTLongBlob, not text.
            /// </summary>
            pk_Grafika, // NTLongBlob
            pk_Uwagi, // string
            pk_GaduGadu, // string
            pk_Skype, // string
            pk_AdresKoresp, // string
            pk_AdresDostawy, // string
            pk_Powitanie, // string
            pk_IdRodzajKontaktu, // int
            pk_IdPozyskany, // int
            pk_IdBranza, // int
            pk_IdRegion, // int
            pk_IdDzial, // int
            pk_IdOpiekun, // int
            pk_IdDodal, // int
            pk_IdZmienil, // int
            pk_DataDodania, // DateTime
            pk_DataZmiany, // Nullable&lt;DateTime&gt;
            pk_DataOkolicznosciowa, // Nullable&lt;DateTime&gt;
            pk_Domena // bool
        }
    }
}
