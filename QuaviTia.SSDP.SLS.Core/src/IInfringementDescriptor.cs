/*
 * Contract implemented by InfringementDescriptor: a code and a description string plus key/value
 * pairs hidden from COM, managed through AddProperty and ClearProperties.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Activation;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface IInfringementDescriptor
    {
        string Code { get; set; }
        string Description { get; set; }
        [ComVisible(false)]
        List<KeyValuePair<string, string>> AppProperties { get; set; }
        void AddProperty(string key, string value);
        void ClearProperties();
    }
}
