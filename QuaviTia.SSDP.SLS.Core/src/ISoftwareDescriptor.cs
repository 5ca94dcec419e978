/*
 * Contract implemented by SoftwareDescriptor: product identifier, serial number and version
 * strings plus key/value pairs hidden from COM, edited through AddProperty and ClearProperties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISoftwareDescriptor
    {
        string ProductIdentifier { get; set; }
        
        string SerialNumber { get; set; }
        
        string VersionNumber { get; set; }

        [ComVisible(false)]
        List<KeyValuePair<String, String>> AppProperties { get; set; } 

        void AddProperty(String key, String value);

        void ClearProperties();
   }
}
