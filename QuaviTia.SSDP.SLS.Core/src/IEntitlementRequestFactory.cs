/*
 * Builds an entitlement request XmlDocument from the three descriptors and reports problems
 * through the out Error.
 */
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
    internal interface IEntitlementRequestFactory
    {
        XmlDocument BuildEntitlementRequest(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, DeviceDescriptor deviceDescriptor, out Error error);
    }
}
