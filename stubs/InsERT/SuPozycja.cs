// Stand-in for the host ERP's document position (replaces the host's COM automation API). Its
// properties are object-typed as the program uses them, except UslugaJednorazowa, which the
// program compares with false. A new position has quantity 1 and prices 0.
using System;

namespace InsERT
{
    public class SuPozycja
    {
        internal SuPozycja(object towarId, bool uslugaJednorazowa)
        {
            TowarId = towarId;
            UslugaJednorazowa = uslugaJednorazowa;
        }

        public object TowarId { get; }

        public bool UslugaJednorazowa { get; }

        public object UslJednNazwa { get; set; }

        public object IloscJm { get; set; } = 1m;

        public object CenaNettoPrzedRabatem { get; set; } = 0m;

        public object CenaBruttoPrzedRabatem { get; set; } = 0m;

        public object RabatProcent { get; set; } = 0m;

        public object VatId { get; set; }

        public object Opis { get; set; } = string.Empty;

        // Quantity times price: the gross price when it is not zero, otherwise the net price (the
        // stand-in knows no VAT rates); the discount is not applied.
        internal decimal Wartosc()
        {
            var cena = Liczba(CenaBruttoPrzedRabatem);
            if (cena == 0m)
            {
                cena = Liczba(CenaNettoPrzedRabatem);
            }

            return Liczba(IloscJm) * cena;
        }

        internal SuPozycja Kopia()
        {
            return (SuPozycja)MemberwiseClone();
        }

        private static decimal Liczba(object wartosc)
        {
            if (wartosc == null || wartosc is DBNull)
            {
                return 0m;
            }

            return Convert.ToDecimal(wartosc);
        }
    }
}
