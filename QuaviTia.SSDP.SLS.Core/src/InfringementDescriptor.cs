using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Describes a detected licence infringement.
    /// </summary>
    public class InfringementDescriptor : IInfringementDescriptor
    {
        /// <summary>
        /// This is the code passed back to the calling application to inform it 
        /// of the detected infringement reason.
        /// </summary>
        public String Code { get; set; }

        /// <summary>
        /// Additional information passed back to calling application describing the reason for
        /// the infringement.
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// A list of key/value pairs to pass custom information.
        /// </summary>
        [ComVisible(false)]
        public List<KeyValuePair<String, String>> AppProperties { get; set; } = new List<KeyValuePair<String,String>>();

        /// <summary>
        /// Add a custom key/value pair to the AppProperties list.
        /// </summary>
        /// <param name="key">The key part of the pair.</param>
        /// <param name="value">The value of the key.</param>
        public void AddProperty(String key, String value) 
        { 
            // Throws if AppProperties was set to null. Duplicate keys are kept.
            AppProperties.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// Clear the custom data set.
        /// </summary>
        public void ClearProperties()
        {
            AppProperties.Clear();
        }
    }
}
