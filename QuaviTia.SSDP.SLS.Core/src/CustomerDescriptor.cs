using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Customer descriptor produced by an external customer activation process.
    /// </summary>
    public class CustomerDescriptor : ICustomerDescriptor
    {
        /// <summary>
        /// These keys match the literals SessionData uses for the same fields, so both places must
        /// change together.
        /// </summary>
        internal const String BUSINESSNAME = "sage.businessname";
        internal const String POSTCODE = "sage.postcode";
        internal const String TELEPHONE = "sage.telephone";

        /// <summary>
        /// Initialised at declaration so AddProperty works at once. The setter can store null, and
        /// AddProperty and ClearProperties then throw.
        /// </summary>
        private List<KeyValuePair<String,String>> _appProperties = new List<KeyValuePair<String,String>>();

        /// <summary>
        /// The unique customer identifier.
        /// </summary>
        public string CustomerIdentifier { get; set; }

        /// <summary>
        /// The customer's business name.
        /// </summary>
        public string BusinessName { get; set; }

        /// <summary>
        /// The customer's telephone number.
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// The customer's postcode.
        /// </summary>
        public string Postcode { get; set; }

        /// <summary>
        /// A list of key/value pairs to pass custom information.
        /// </summary>
        [ComVisible(false)]
        public List<KeyValuePair<String, String>> AppProperties
        {
            get { return _appProperties; }
            set { _appProperties = value; }
        }

        /// <summary>
        /// Add a custom key/value pair to the AppProperties list.
        /// </summary>
        /// <param name="key">The key part of the pair.</param>
        /// <param name="value">The value of the key.</param>
        public void AddProperty(String key, String value)
        {
            // Duplicate keys are kept, because this is a list and not a dictionary.
            _appProperties.Add(new KeyValuePair<string, string>(key, value));
        }
   
        /// <summary>
        /// Clear the custom data set.
        /// </summary>
        public void ClearProperties()
        {
            _appProperties.Clear();
        }
   }
}
