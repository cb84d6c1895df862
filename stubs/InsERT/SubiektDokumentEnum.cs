// Stand-in for the host ERP's document type enum (replaces the host's COM automation API). The
// program only casts numbers to it (e.g. (SubiektDokumentEnum)(-2)), so it names no values.
namespace InsERT
{
    public enum SubiektDokumentEnum
    {
    }
}
