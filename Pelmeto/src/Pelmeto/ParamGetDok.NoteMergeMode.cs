namespace Pelmeto
{
    public partial class ParamGetDok
    {
        /// <summary>
        /// Where the user's own text goes beside the source text; the forms store 1, 2 and 3.
        /// </summary>
        public enum NoteMergeMode
        {
            JakoOddzielnyWiersz = 1,
            PoPozycjachZOryginalu = 2,
            JakoOpisWKomorceDokument = 3
        }
    }
}
