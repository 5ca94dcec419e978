/*
 * Internal contract of boolean checks: one on an XmlDocument's signature and four on an
 * entitlement. IsSystemDateInvalid is phrased negatively, so true means that check failed.
 */
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
    internal interface IDocumentValidator
    {
        bool IsDocumentSignatureValid(XmlDocument xmlDocument);
        bool IsEntitlementDateRangeExpiring(ISLSEntitlement entitlement);
        bool IsEntitlementDateRangeValid(ISLSEntitlement entitlement);
        bool IsEntitlementHardwareSignatureValid(ISLSEntitlement entitlement);
        bool IsSystemDateInvalid(ISLSEntitlement entitlement);
    }
}
