/*
 * Contract for one entitlement: the customer identifier and hardware signature it carries, its
 * issue and expiry dates, its properties and its licensed software.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSEntitlement
    {
        string CustomerIdentifier { get; set; }
        string HardwareSignature { get; set; }
        DateTime IssuedDate { get; set; }
        DateTime ExpiryDate { get; set; }
        List<ISLSProperty> Properties { get; set; }
        List<ISLSSoftware> Software { get; set; } 
    }
}
