/*
 * Contract for one recorded installation: customer, software ID, serial number and version, the
 * hardware signature, the registration date and extra properties.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSSoftwareInstallation
    {
        string CustomerIdentifier { get; set; }
        string SoftwareID { get; set; }
        string SoftwareSerialNumber { get; set; }
        string SoftwareVersion { get; set; }
        string HardwareSignature { get; set; }
        DateTime RegisteredDate { get; set; }
        List<ISLSProperty> Properties { get; set; }
    }
}
