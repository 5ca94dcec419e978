/*
 * An ISLSResponse that also carries a single ISLSEntitlement.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSEntitlementResponse : ISLSResponse
    {
        ISLSEntitlement Entitlement { get; set; }
    }
}
