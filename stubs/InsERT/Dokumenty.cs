// Stand-in for the host ERP's collection of new documents (replaces the host's COM automation
// API). Dodaj gives a new, unsaved document of the given type in the session's warehouse.
namespace InsERT
{
    public class Dokumenty
    {
        private readonly Subiekt subiekt;

        internal Dokumenty(Subiekt subiekt)
        {
            this.subiekt = subiekt;
        }

        public object Dodaj(SubiektDokumentEnum typ)
        {
            return new SuDokument(subiekt, typ);
        }
    }
}
