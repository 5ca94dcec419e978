/*
 * Licence-service SOAP client whose HTTP requests turn off keep-alive, so each call opens its own
 * connection instead of reusing a pooled one.
 */
using System.Net;
using QuaviTia.SSDP.SLS.Wrapper.QuaviTia.SubscriptionLicenceService;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  internal class SubscriptionLicenceServiceProxy : LicenceServiceSoap12, ISubscriptionLicenceServiceProxy
  {    
    protected override WebRequest GetWebRequest(System.Uri uri)
    {
      HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(uri);
      webRequest.KeepAlive = false;
      return webRequest;
    }
  }
}
