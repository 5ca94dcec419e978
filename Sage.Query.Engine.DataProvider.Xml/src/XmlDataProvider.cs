/*
 * Exposes an XML file of account records as a query data source. Setting Configuration parses a
 * semicolon-separated key=value string, loads the XSD named by DataSchema and, when FriendlyXml is
 * present, builds a friendly-name map and registers it as a service. OnGetSchema turns the loaded
 * XSD into schema objects. OnRun reads the file named by DataSource through an XmlDataReader
 * wrapped in an XmlRowReader, passing along the same name map. Configuration must be set before
 * running, because the file paths and the name map all come from it.
 */
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Reporting.Services;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;

namespace Sage.Query.Engine.DataProvider.Xml
{
    /// <summary>
    /// XmlSerializer reads an &lt;Accounts&gt; element into this list, and each child element
    /// becomes an Account.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Accounts")]
    [Serializable]
    public class Accounts : List<Account>
    {
    }

    /// <summary>
    /// XmlDataReader finds these properties by reflection. A query field name, once mapped back
    /// through the friendly names, must therefore match one of these four property names exactly.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Account")]
    [Serializable]
    public class Account
    {
        [System.Xml.Serialization.XmlElement("AccountName")]
        public string AccountName { get; set; }
        [System.Xml.Serialization.XmlElement("AccountType")]
        public string AccountType { get; set; }
        [System.Xml.Serialization.XmlElement("AccountNumber")]
        public string AccountNumber { get; set; }
        [System.Xml.Serialization.XmlElement("AccountCategory")]
        public string AccountCategory { get; set; }
    }

    [Description("XML Data Provider")]
    public class XmlDataProvider : DataProvider.Default.DataProvider
    {

        /// <summary>
        /// StringDictionary stores keys in lower case, so configuration keys such as DataSource
        /// match case-insensitively.
        /// </summary>
        private StringDictionary _configurationValues = new StringDictionary();
        /// <summary>
        /// The raw configuration object. It is compared by reference in the setter.
        /// </summary>
        private object _configuration;        
        private XsdSchema _sageSchema = new XsdSchema();
        /// <summary>
        /// Stays null unless FriendlyXml was configured. It is handed to each reader created by
        /// OnRun.
        /// </summary>
        private XmlFriendlyNamesProvider xmlFriendly = null;

        internal const string ConnectionSource = "DataSource";
        internal const string ConnectionSchema = "DataSchema";
        internal const string FriendlyXml = "FriendlyXml";

        public XmlDataProvider()
        {

        }

        #region Overridden methods

        /// <summary>
        /// No database connection is used; rows are read from the file in OnRun instead.
        /// </summary>
        protected override IDbConnection CreateConnection()
        {
            return null;
        }
        public override object Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                // The != test on object compares references. Reassigning the same instance does
                // not reparse, but an equal string held in a different instance does.
                if (_configuration != value)
                {
                    _configuration = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Example: "DataSource=a.xml; DataSchema=s.xsd" gives two trimmed entries. For a repeated
        /// key the first value wins, a trailing ';' adds an empty key, and a value holding '='
        /// keeps only the text up to the second '='. An empty string keeps the previous dictionary.
        /// </summary>
        private void ConfigurationLoad(object configuration)
        {
            string[] configParts;
            string key;
            string value;

            string configurationString = configuration.ToString();

            if (configurationString.Length > 0)
            {
                _configurationValues = new StringDictionary();
                string[] configStrings = configurationString.Split(';');

                foreach (string config in configStrings)
                {
                    configParts = config.Split('=');

                    key = configParts[0].Trim();
                    value = (configParts.Length > 1) ? configParts[1].Trim() : string.Empty;

                    if (!_configurationValues.ContainsKey(key))
                    {
                        _configurationValues.Add(key, value);
                    }
                }
            }
            // XsdSchema.Load does nothing when the file does not exist, so a bad path leaves the
            // earlier schema set in place.
            if (_configurationValues.ContainsKey(ConnectionSchema))
            {
                _sageSchema.Load(_configurationValues[ConnectionSchema]);
            }
        }

        /// <summary>
        /// A missing key yields an empty string, never null.
        /// </summary>
        public string ConfigurationValue(string configurationKey)
        {
            if (!_configurationValues.ContainsKey(configurationKey))
                return string.Empty;

            return _configurationValues[configurationKey];

        }
        /// <summary>
        /// The schema is loaded on first use when configuration did not load it.
        /// </summary>
        protected override ISchema OnGetSchema(IAttributes queryAttributes)
        {
            if (_sageSchema.SchemaSet == null)
            {
                _sageSchema.Load(_configurationValues[ConnectionSchema]);
            }
            return _sageSchema.GetSchema();
        }
        protected override void OnConfigurationChanged()
        {
            // The values must be parsed before the FriendlyXml key can be checked.
            ConfigurationLoad(_configuration);
            if (_configurationValues.ContainsKey(FriendlyXml))
            {
                AttachFriendlyNameProvider();
            }
        }
        /// <summary>
        /// Holds service instances keyed by their interface type.
        /// </summary>
        protected Dictionary<Type, object> _oServices = new Dictionary<Type, object>();

        private void AttachFriendlyNameProvider()
        {   
                xmlFriendly = new XmlFriendlyNamesProvider(_configurationValues[FriendlyXml]);
                _oServices[typeof(IFriendlyNameProvider)] = xmlFriendly;
                // The non-public instance method RegisterService is looked up on the runtime type.
                // When no such method exists, the name provider is only recorded in _oServices.
                var registerServiceMethodInfo = this.GetType().GetMethod("RegisterService", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (registerServiceMethodInfo != null)
                {
                    registerServiceMethodInfo.Invoke(this, new object[] { typeof(IFriendlyNameProvider), xmlFriendly });
                }
        }
        protected override IRowReader OnRun(IQuery query)
        {
            // The data file is read again on every run.
            return new XmlRowReader(new XmlDataReader(ConfigurationValue(ConnectionSource), query, xmlFriendly ));
        }
       
        #endregion 

        #region Sage Specific
        /// <summary>
        /// Runs the query and makes one GetValues call into a one-slot array, whose result is
        /// discarded, before returning the reader.
        /// </summary>
        public IRowReader Run(IQuery query)
        {
            IRowReader rowReader = this.OnRun(query);
            object[] values = new object[1];
            rowReader.GetValues(values);

            return rowReader;
        }        


        #endregion
    }
   
}
