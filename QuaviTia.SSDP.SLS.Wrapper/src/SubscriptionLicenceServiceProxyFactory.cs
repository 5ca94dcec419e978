/*
 * Builds the licence-service SOAP client on the first request and caches it, so every later call
 * on the same factory returns that one instance. The endpoint URL and client certificate come from
 * the injected certificate service and are read only while building.
 */
using QuaviTia.SSDP.SLS.Core;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  internal class SubscriptionLicenceServiceProxyFactory : ISubscriptionLicenceServiceProxyFactory
  {
    #region Class Members
    private static readonly ILog _log = LogManager.GetLogger(typeof(SubscriptionLicenceServiceProxyFactory));
    #endregion

    #region Members
    private ICertificateService _certificateService = null;
    private SubscriptionLicenceServiceProxy _service = null;
    #endregion

    #region Constructors
    internal SubscriptionLicenceServiceProxyFactory(ICertificateService certificateService)
    {
      _certificateService = certificateService;
    }
    #endregion

    #region Methods
    public SubscriptionLicenceServiceProxy CreateSubscriptionLicenceServiceProxy()
    {
      string methodName = "CreateSubscriptionLicenceServiceProxy";
      _log.Debug(string.Format("Entering {0}", methodName));

      // Only the first call configures the proxy, so values the certificate service reports
      // afterwards are never picked up by this factory.
      if (_service == null)
      {
        _service = new SubscriptionLicenceServiceProxy();
        _service.Url = _certificateService.GetServiceURL();
        _service.ClientCertificates.Add((X509Certificate)_certificateService.GetSSLCertificate()); 
        // Timeout is in milliseconds, and requests go through the system default web proxy.
        _service.Timeout = 30000; //30 secs
        _service.Proxy = WebRequest.DefaultWebProxy;
        
        _log.Info(string.Format("{0} - Web service URL = {1}", methodName, _service.Url));
      }

      _log.Debug(string.Format("Leaving  {0}", methodName));

      return _service;
    }

    #endregion
  }
}
