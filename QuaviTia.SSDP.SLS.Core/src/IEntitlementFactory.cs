/*
 * Internal contract that turns XML into SLSEntitlement objects, in full or as a summary, and reads
 * serial numbers or a customer ID from an entitlement file path or from XML text.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
    internal interface IEntitlementFactory
    {
        SLSEntitlement ToEntitlement(XmlDocument xmlDocument);
        SLSEntitlement ToEntitlementSummary(XmlDocument xmlDocument);
        List<String> GetSerialNumbersFromEntitlement(String entitlementPath);
        String GetCustomerIDFromEntitlementFile(String entitlementPath);
        String GetCustomerIDFromEntitlement(String xmlEntitlement);
    }
}
