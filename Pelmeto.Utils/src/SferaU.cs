using System.Text.RegularExpressions;
using InsERT;

namespace Pelmeto.Utils
{
    /// <summary>
    /// The session with the host's automation API, shared by the batch actions.
    /// </summary>
    public class SferaU
    {
        protected static Subiekt subiekt;

        /// <summary>
        /// Opens the host session for the given operator.
        /// </summary>
        public static void ZalogojSubiekt(int idUzytkownika)
        {
            subiekt = new Subiekt();
        }

        /// <summary>
        /// True when the tax id, digits only, is the host company's.
        /// </summary>
        public static bool SprawdzNipSubiekt(string nip)
        {
            object nipFirmy = MsSqlU.ExeComToObject("select " + gtU.pd.pd_LicNIP + " from " + gtU.na.pd__Podmiot);
            string cyfry = Cyfry(nip);
            return cyfry.Length > 0 && cyfry == Cyfry(nipFirmy as string ?? string.Empty);
        }

        private static string Cyfry(string tekst)
        {
            return Regex.Replace(tekst, @"\D", string.Empty);
        }
    }
}
