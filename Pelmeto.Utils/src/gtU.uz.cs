namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from uz_Id at 0 to uz_Domena at 25. Most Id columns are int, but
        /// uz_IdKasy (7) and uz_IdPracownika (12) are DBBigInt.
        /// </summary>
        public enum uz {
            uz_Id, // int
            uz_Identyfikator, // string
            uz_Nazwisko, // string
            uz_Imie, // string
            uz_Login, // string
            uz_Haslo, // string
            uz_Status, // byte
            uz_IdKasy, // DBBigInt
            uz_BlokadaKasy, // bool
            uz_IdMagazynu, // int
            uz_Program, // int
            uz_PracaZdalna, // bool
            uz_IdPracownika, // DBBigInt
            uz_IdKompozycji, // int
            uz_IdGrupy, // int
            uz_EMail, // string
            uz_GaduGadu, // string
            uz_Skype, // string
            uz_RodzajInfoOWierszachListy, // int
            uz_UruchomCentralke, // bool
            uz_PrefiksOsobisty, // string
            uz_LimitStanowisk, // int
            uz_StatusPrzypomnieniaZmianyVAT, // bool
            /// <summary>
            /// This is the only nullable column, at 23.
            /// </summary>
            uz_DataPonownegoPrzypomnienia, // Nullable&lt;DateTime&gt;
            uz_KlientEmail, // string
            uz_Domena // bool
        }
    }
}
