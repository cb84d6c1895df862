// Stand-in for the host ERP's document manager (replaces the host's COM automation API).
// Wczytaj loads a document saved earlier in the same session by its id.
using System;

namespace InsERT
{
    public class SuDokumentyManager
    {
        private readonly Subiekt subiekt;

        internal SuDokumentyManager(Subiekt subiekt)
        {
            this.subiekt = subiekt;
        }

        // The id may come boxed in any numeric type (e.g. from a data row); an unknown id throws.
        public object Wczytaj(object id)
        {
            return subiekt.Odczytaj(Convert.ToInt32(id));
        }
    }
}
