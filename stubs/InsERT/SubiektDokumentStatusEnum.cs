// Stand-in for the host ERP's document status enum (replaces the host's COM automation API),
// with the one status the program sets: a draft (bufor).
namespace InsERT
{
    public enum SubiektDokumentStatusEnum
    {
        gtaSubiektDokumentStatusBufor
    }
}
