namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions: DataNN is at 2+NN, LiczbaNN at 12+NN, TekstNN at 22+NN, KwotaNN at
        /// 32+NN and FkNN at 42+NN. For example, pwd_Kwota05 is 37. Every group holds exactly ten
        /// members, numbered 01–10, so adding an eleventh to any group shifts all later groups.
        /// </summary>
        public enum pwd {
            pwd_Id, // DBBigInt
            pwd_TypObiektu, // int
            pwd_IdObiektu, // DBBigInt
            pwd_Data01, // Nullable&lt;DateTime&gt;
            pwd_Data02, // Nullable&lt;DateTime&gt;
            pwd_Data03, // Nullable&lt;DateTime&gt;
            pwd_Data04, // Nullable&lt;DateTime&gt;
            pwd_Data05, // Nullable&lt;DateTime&gt;
            pwd_Data06, // Nullable&lt;DateTime&gt;
            pwd_Data07, // Nullable&lt;DateTime&gt;
            pwd_Data08, // Nullable&lt;DateTime&gt;
            pwd_Data09, // Nullable&lt;DateTime&gt;
            pwd_Data10, // Nullable&lt;DateTime&gt;
            pwd_Liczba01, // int
            pwd_Liczba02, // int
            pwd_Liczba03, // int
            pwd_Liczba04, // int
            pwd_Liczba05, // int
            pwd_Liczba06, // int
            pwd_Liczba07, // int
            pwd_Liczba08, // int
            pwd_Liczba09, // int
            pwd_Liczba10, // int
            pwd_Tekst01, // string
            pwd_Tekst02, // string
            pwd_Tekst03, // string
            pwd_Tekst04, // string
            pwd_Tekst05, // string
            pwd_Tekst06, // string
            pwd_Tekst07, // string
            pwd_Tekst08, // string
            pwd_Tekst09, // string
            pwd_Tekst10, // string
            pwd_Kwota01, // decimal
            pwd_Kwota02, // decimal
            pwd_Kwota03, // decimal
            pwd_Kwota04, // decimal
            pwd_Kwota05, // decimal
            pwd_Kwota06, // decimal
            pwd_Kwota07, // decimal
            pwd_Kwota08, // decimal
            pwd_Kwota09, // decimal
            pwd_Kwota10, // decimal
            pwd_Fk01, // DBBigInt
            pwd_Fk02, // DBBigInt
            pwd_Fk03, // DBBigInt
            pwd_Fk04, // DBBigInt
            pwd_Fk05, // DBBigInt
            pwd_Fk06, // DBBigInt
            pwd_Fk07, // DBBigInt
            pwd_Fk08, // DBBigInt
            pwd_Fk09, // DBBigInt
            pwd_Fk10 // DBBigInt
        }
    }
}
