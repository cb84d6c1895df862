// Stand-in for the host ERP's document object (replaces the host's COM automation API). Its
// properties are object-typed as the program uses them; the payment ones start as DBNull.Value.
// Zapisz gives it an int Identyfikator and a NumerPelny from the session's running number and
// keeps a copy in the session; Zamknij releases it, after which it can't be saved.
using System;

namespace InsERT
{
    public class SuDokument
    {
        private readonly Subiekt subiekt;
        private readonly SubiektDokumentEnum typ;
        private bool zamkniety;

        internal SuDokument(Subiekt subiekt, SubiektDokumentEnum typ)
        {
            this.subiekt = subiekt;
            this.typ = typ;
            MagazynNadawczyId = subiekt.MagazynId;
            Pozycje = new Pozycje();
        }

        public object Identyfikator { get; private set; }

        public object NumerPelny { get; private set; }

        public object MagazynNadawczyId { get; private set; }

        public Pozycje Pozycje { get; private set; }

        public object KontrahentId { get; set; }

        public object OdbiorcaId { get; set; }

        public object DataWystawienia { get; set; }

        public object DataZakonczeniaDostawy { get; set; }

        public object TerminRealizacji { get; set; }

        public object Uwagi { get; set; }

        public object Podtytul { get; set; }

        public object KategoriaId { get; set; }

        public object FlagaNazwa { get; set; }

        public object StatusDokumentu { get; set; }

        public object WalutaSymbol { get; set; }

        public object WalutaKurs { get; set; }

        public object LiczonyOdCenNetto { get; set; } = true;

        public object PoziomCenyId { get; set; }

        public object RabatProcent { get; set; }

        public object NarzutCeny { get; set; }

        public object TransakcjaRodzajOperacjiVat { get; set; }

        public object PlatnoscGotowkaKwota { get; set; } = DBNull.Value;

        public object PlatnoscGotowkaReszta { get; set; } = DBNull.Value;

        public object PlatnoscKartaId { get; set; } = DBNull.Value;

        public object PlatnoscKartaKwota { get; set; } = DBNull.Value;

        public object PlatnoscRatyId { get; set; } = DBNull.Value;

        public object PlatnoscRatyKwota { get; set; } = DBNull.Value;

        public object PlatnoscPrzelewKwota { get; set; } = DBNull.Value;

        public object PlatnoscKredytKwota { get; set; } = DBNull.Value;

        public object PlatnoscKredytTermin { get; set; } = DBNull.Value;

        // The sum of the positions' values (see SuPozycja.Wartosc), as a boxed decimal.
        public object WartoscBrutto
        {
            get
            {
                var suma = 0m;
                foreach (SuPozycja pozycja in Pozycje)
                {
                    suma += pozycja.Wartosc();
                }

                return suma;
            }
        }

        public void Zapisz()
        {
            if (zamkniety)
            {
                throw new InvalidOperationException("The document is closed.");
            }

            if (Identyfikator == null)
            {
                var numer = subiekt.NastepnyNumer();
                Identyfikator = numer;
                NumerPelny = "DOK/" + (int)typ + "/" + numer;
            }

            subiekt.Zachowaj((int)Identyfikator, this);
        }

        public void Zamknij()
        {
            zamkniety = true;
        }

        // A copy with its own positions, so a saved document and a loaded one don't share state.
        internal SuDokument Kopia()
        {
            var kopia = (SuDokument)MemberwiseClone();
            kopia.Pozycje = Pozycje.Kopia();
            kopia.zamkniety = false;
            return kopia;
        }
    }
}
