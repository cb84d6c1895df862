namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions: ko_Id is 0 and ko_IdBiezacejKartoteki is 28. ko_IdKartoteki01 to
        /// 05 sit at 21–25, apart from ko_IdKartoteki at 14. Moving any member shifts every later
        /// index.
        /// </summary>
        public enum ko {
            ko_Id, // int
            ko_IdRokuObrotowego, // int
            ko_Nr, // string
            ko_Nazwa, // string
            ko_NazwaObca1, // string
            ko_NazwaObca2, // string
            ko_Opis, // string
            ko_Poziom, // int
            ko_JestLisciem, // bool
            ko_Bilansowe, // bool
            ko_Wynikowe, // bool
            ko_Pozabilansowe, // bool
            ko_Rozrachunkowe, // bool
            ko_Powiazane, // bool
            ko_IdKartoteki, // int
            ko_Kartotekowe, // bool
            ko_IdElementuKartoteki, // int
            ko_IdStawkiVAT, // int
            ko_Walutowe, // bool
            ko_Waluta, // bool
            ko_PodlegaWycenie, // bool
            ko_IdKartoteki01, // int
            ko_IdKartoteki02, // int
            ko_IdKartoteki03, // int
            ko_IdKartoteki04, // int
            ko_IdKartoteki05, // int
            ko_RozrachObj_Id, // int
            ko_RozrachObj_Typ, // int
            ko_IdBiezacejKartoteki // int
        }
    }
}
