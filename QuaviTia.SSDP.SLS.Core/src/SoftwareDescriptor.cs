using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Software descriptor specifying the relevant object's identifier, serial number and
    /// version number.
    /// </summary>
    public class SoftwareDescriptor : ISoftwareDescriptor
    {
        /// <summary>
        /// The unique product identifier.
        /// </summary>
        public string ProductIdentifier { get; set; }
        
        /// <summary>
        /// The product's serial number.
        /// </summary>
        public string SerialNumber { get; set; }
       
        /// <summary>
        /// The product's version number.
        /// </summary>
        public string VersionNumber { get; set; }
        
        /// <summary>
        /// A list of key/value pairs to pass custom information.
        /// </summary>
        [ComVisible(false)]
        public List<KeyValuePair<String, String>> AppProperties { get; set; } = new List<KeyValuePair<String, String>>();

        /// <summary>
        /// Add a custom key/value pair to the AppProperties list.
        /// </summary>
        /// <param name="key">The key part of the pair.</param>
        /// <param name="value">The value of the key.</param>
        public void AddProperty(String key, String value) 
        { 
            AppProperties.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// Clear the custom data set.
        /// </summary>
        public void ClearProperties()
        {
            AppProperties.Clear();
        }

       /// <summary>
       /// Leaves all identifiers null, and only AppProperties is created.
       /// </summary>
       public SoftwareDescriptor()
        {
        }

        /// <summary>
        /// Arguments are stored exactly as given, with no checks, so null is allowed.
        /// </summary>
        public SoftwareDescriptor(string productIdentifier, string serialNumber, string versionNumber)
        {
            ProductIdentifier = productIdentifier;
            SerialNumber = serialNumber;
            VersionNumber = versionNumber;
        }
    }
}
