/*
 * Contract implemented by CustomerDescriptor: four customer strings plus a list of key/value pairs
 * hidden from COM, edited through AddProperty and ClearProperties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ICustomerDescriptor
    {
        string CustomerIdentifier { get; set; }

        string BusinessName { get; set; }

        string Telephone { get; set; }

        string Postcode { get; set; }

        [ComVisible(false)]
        List<KeyValuePair<String, String>> AppProperties { get; set; }

        void AddProperty(String key, String value);

        void ClearProperties();
    }
}
