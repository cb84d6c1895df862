/*
 * Import field codes for document-level values; NieWybrano is 0.
 */
namespace Pelmeto
{
    public enum eImpDokument
    {
        NieWybrano = 0,
        NumerOryginalu = 40,
        Uwagi = 210
    }
}
