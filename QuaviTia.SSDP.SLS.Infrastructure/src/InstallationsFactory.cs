/*
 * Converts a SignedSoftwareInstallations XML document into a list of installation objects. Each
 * SoftwareInstallation element becomes one SLSSoftwareInstallation with six required child values
 * and any number of Property name/value pairs. No lookups are null-checked, so a missing child
 * element or an unparseable date throws to the caller instead of being skipped.
 */
using log4net;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.Collections.Generic;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    internal class InstallationsFactory : IInstallationsFactory
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(InstallationsFactory));

        /// <summary>
        /// Absolute path: only SoftwareInstallation elements directly under a
        /// SignedSoftwareInstallations root are read, and a document with any other root gives an
        /// empty list.
        /// </summary>
        private const string XPATH_INSTALLATION = "/SignedSoftwareInstallations/SoftwareInstallation";
        private const string XPATH_PROPERTIES = "./Property";
        /// <summary>
        /// These element names act as relative XPath expressions, evaluated against each
        /// installation or property node.
        /// </summary>
        private const string ELEMENT_CUSTOMER = "CustomerIdentifier";
        private const string ELEMENT_SOFTWARE_ID = "SoftwareID";
        private const string ELEMENT_SOFTWARE_SERIAL = "SoftwareSerialNumber";
        private const string ELEMENT_SOFTWARE_VERSION = "SoftwareVersion";
        private const string ELEMENT_REG_DATE = "RegisteredDate";
        private const string ELEMENT_HARDWARE_SIG = "HardwareSignature";
        private const string ELEMENT_NAME = "Name";
        private const string ELEMENT_VALUE = "Value";

        public List<ISLSSoftwareInstallation> ToInstallations(XmlDocument xmlInstallations)
        {
            string methodName = "ToInstallations";
            _log.Debug(string.Format("Entering {0}", methodName));

            List<ISLSSoftwareInstallation> installations = new List<ISLSSoftwareInstallation>();

            foreach (XmlNode xInstallation in xmlInstallations.SelectNodes(XPATH_INSTALLATION))
            {
                SLSSoftwareInstallation installation = new SLSSoftwareInstallation();

                installation.CustomerIdentifier = xInstallation.SelectSingleNode(ELEMENT_CUSTOMER).InnerText;
                installation.SoftwareID = xInstallation.SelectSingleNode(ELEMENT_SOFTWARE_ID).InnerText;
                installation.SoftwareSerialNumber = xInstallation.SelectSingleNode(ELEMENT_SOFTWARE_SERIAL).InnerText;
                installation.SoftwareVersion = xInstallation.SelectSingleNode(ELEMENT_SOFTWARE_VERSION).InnerText;
                // Convert.ToDateTime parses the text using the current culture, so how a date is
                // read depends on the machine's regional settings.
                installation.RegisteredDate = Convert.ToDateTime(xInstallation.SelectSingleNode(ELEMENT_REG_DATE).InnerText);
                installation.HardwareSignature = xInstallation.SelectSingleNode(ELEMENT_HARDWARE_SIG).InnerText;

                // Zero Property elements is allowed and leaves the property list as it was.
                foreach (XmlNode xProperty in xInstallation.SelectNodes(XPATH_PROPERTIES))
                {
                    SLSProperty property = new SLSProperty();

                    property.Name = xProperty.SelectSingleNode(ELEMENT_NAME).InnerText;
                    property.Value = xProperty.SelectSingleNode(ELEMENT_VALUE).InnerText;

                    installation.Properties.Add(property);
                }

                installations.Add(installation);
            }

            _log.Info(string.Format("{0} - Parsed XML document into {1} SLSInstallation objects", methodName, installations.Count));

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return installations;
        }
    }
}
