namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from vat_Id at 0 to vat_Rodzaj at 11. vat_Stawka at 2 is decimal,
        /// and vat_Pozycja at 6 is byte.
        /// </summary>
        public enum vat {
            vat_Id, // int
            vat_Nazwa, // string
            vat_Stawka, // decimal
            vat_Symbol, // string
            vat_CzySystemowa, // bool
            vat_CzyWidoczna, // bool
            vat_Pozycja, // byte
            vat_PozSprzedaz, // bool
            vat_PozZakup, // bool
            vat_PozRR, // bool
            vat_PozDomyslna, // bool
            vat_Rodzaj // bool
        }
    }
}
