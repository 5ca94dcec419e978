/*
 * Internal contract, visible to the infrastructure assembly, that builds the licence proxy.
 */
namespace QuaviTia.SSDP.SLS.Wrapper
{
  internal interface ISubscriptionLicenceServiceProxyFactory
  {
    SubscriptionLicenceServiceProxy CreateSubscriptionLicenceServiceProxy();
  }
}
