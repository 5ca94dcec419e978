/*
 * Contract for one licensed software item: serial number, ID and version, a validity window, an
 * installation count and an entitlement expiry, plus constraints, properties, modules and
 * NestedSoftware, which lets items form a tree.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSSoftware
    {
        string SoftwareSerialNumber { get; set; }
        string SoftwareID { get; set; } 
        string SoftwareVersion { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
        string CustomerIdentifier { get; set; }
        int InstallationCount { get; set; }
        DateTime EntitlementExpiry { get; set; }
        List<ISLSSoftwareConstraint> SoftwareConstraints { get; set; }
        List<ISLSProperty> Properties { get; set; }
        List<ISLSSoftware> NestedSoftware { get; set; }
        List<ISLSModule> Modules { get; set; }
   }
}
