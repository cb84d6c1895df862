// Stand-in for the host ERP's automation session object (replaces the host's COM automation API,
// which only exists where the host program is installed). It holds the current warehouse, the
// new-document collection, the document manager and the documents saved in this session.
using System;
using System.Collections.Generic;

namespace InsERT
{
    public class Subiekt
    {
        private readonly Dictionary<int, SuDokument> zapisane = new Dictionary<int, SuDokument>();
        private int ostatniNumer;

        public Subiekt()
        {
            Dokumenty = new Dokumenty(this);
            SuDokumentyManager = new SuDokumentyManager(this);
        }

        // The warehouse that new documents take as their own.
        public object MagazynId { get; set; }

        public Dokumenty Dokumenty { get; }

        public SuDokumentyManager SuDokumentyManager { get; }

        // Gives the next running number of this session, used as a saved document's id.
        internal int NastepnyNumer()
        {
            ostatniNumer++;
            return ostatniNumer;
        }

        // Keeps a copy of the document under its id, replacing an earlier save.
        internal void Zachowaj(int id, SuDokument dokument)
        {
            zapisane[id] = dokument.Kopia();
        }

        // Returns a fresh copy of a saved document; throws for an id not saved in this session.
        internal SuDokument Odczytaj(int id)
        {
            SuDokument dokument;
            if (zapisane.TryGetValue(id, out dokument) == false)
            {
                throw new ArgumentException("No document with id " + id + " was saved in this session.");
            }

            return dokument.Kopia();
        }
    }
}
