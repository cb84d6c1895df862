// Stand-in for the host ERP's collection of a document's positions (replaces the host's COM
// automation API). Dodaj adds a product position, DodajUslugeJednorazowa a one-off service.
using System.Collections;
using System.Collections.Generic;

namespace InsERT
{
    public class Pozycje : IEnumerable
    {
        private readonly List<SuPozycja> lista = new List<SuPozycja>();

        internal Pozycje()
        {
        }

        public object Dodaj(object towarId)
        {
            var pozycja = new SuPozycja(towarId, false);
            lista.Add(pozycja);
            return pozycja;
        }

        public object DodajUslugeJednorazowa()
        {
            var pozycja = new SuPozycja(null, true);
            lista.Add(pozycja);
            return pozycja;
        }

        public IEnumerator GetEnumerator()
        {
            return lista.GetEnumerator();
        }

        internal Pozycje Kopia()
        {
            var kopia = new Pozycje();
            foreach (var pozycja in lista)
            {
                kopia.lista.Add(pozycja.Kopia());
            }

            return kopia;
        }
    }
}
