/*
 * Any DocumentState left unset is DocumentUnknownError, the first member, with value 0.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public enum DocumentState
    {
        DocumentUnknownError,
        DocumentCertificateNotPresent,
        DocumentMuliptleCertificatesPresent,
        DocumentCertificateInvalid,
        DocumentSignatureInvalid,
        DocumentSignatureValid
    }
}
