/*
 * Contract for supplying the SSL and signature X509Certificate2 objects together with the service
 * URL, source ID and source version strings.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ICertificatePlugin
    {
        X509Certificate2 GetSSLCertificate();
        X509Certificate2 GetSignatureCertificate();

        string GetServiceURL();
        String GetSourceId();
        String GetSourceVersion();
    }
}
