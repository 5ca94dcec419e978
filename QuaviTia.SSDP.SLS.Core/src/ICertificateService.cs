/*
 * Offers the same certificate and URL accessors as ICertificatePlugin, without source identity,
 * plus an IsValid check.
 */
using System.Security.Cryptography.X509Certificates;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ICertificateService
    {
        string GetServiceURL();

        X509Certificate2 GetSignatureCertificate();

        X509Certificate2 GetSSLCertificate();

        bool IsValid();
    }
}
