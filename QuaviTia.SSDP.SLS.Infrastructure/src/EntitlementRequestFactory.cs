/*
 * Builds a signed entitlement request as XML. The constructor captures locale, source ID and
 * source version from config, together with the certificate service. BuildEntitlementRequest
 * checks the required fields, loads a fixed template, fills its elements, drops SerialNumber and
 * Locale when they have no value, then appends an enveloped XML-DSig signature made with the
 * certificate's RSA private key. Problems come back through the out Error instead of exceptions:
 * code 206 for a missing field, 999 for anything thrown. A document is returned in every case, so
 * callers must check the error first.
 */
using log4net;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    internal class EntitlementRequestFactory : IEntitlementRequestFactory
    {
        /// <summary>
        /// Element order is fixed by this template; PopulateDataValues only fills or removes nodes
        /// and never reorders them, so the signed content keeps this order.
        /// </summary>
        private const string XML_TEMPLATE = "<?xml version='1.0' encoding='UTF-8'?><SignedEntitlementRequest><EntitlementRequest><SerialNumber/><CustomerID/><SourceID/><SourceVersion/><Locale/><ClientDateTime/><HardwareSignature/><SoftwareID/><VersionID/></EntitlementRequest></SignedEntitlementRequest>";
        private const string XPATH_ROOT_ELEMENT = "/SignedEntitlementRequest";
        /// <summary>
        /// Anchor node for the "./" paths below, which are evaluated relative to
        /// EntitlementRequest.
        /// </summary>
        private const string XPATH_ENTITLEMENT_REQUEST = "/SignedEntitlementRequest/EntitlementRequest";
        private const string XPATH_SERIAL_NUMBER = "./SerialNumber";
        private const string XPATH_CUSTOMER_ID = "./CustomerID";
        private const string XPATH_SOURCE_ID = "./SourceID";
        private const string XPATH_SOURCE_VERSION = "./SourceVersion";
        private const string XPATH_LOCALE = "./Locale";
        private const string XPATH_CLIENT_DATETIME = "./ClientDateTime";
        private const string XPATH_HARDWARE_SIGNATURE = "./HardwareSignature";
        private const string XPATH_SOFTWARE_ID = "./SoftwareID";
        private const string XPATH_VERSION_ID = "./VersionID";
        /// <summary>
        /// Day/month/year with a 24-hour clock and no time zone; because no culture is given, '/'
        /// and ':' are written using the current culture's separators.
        /// </summary>
        private const string DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm:ss";
        private static readonly ILog _log = LogManager.GetLogger(typeof(EntitlementRequestFactory));
        /// <summary>
        /// The three config values are read only in the constructor, so later changes to the config
        /// object are not seen here.
        /// </summary>
        private string _sourceID = string.Empty;
        private string _sourceVersion = string.Empty;
        private string _locale = string.Empty;
        private ICertificateService _certificateService;

        public EntitlementRequestFactory(ISLSConfig config, ICertificateService certificateService)
        {
            string methodName = "Constructor";
            _log.Debug(string.Format("Entering {0}", methodName));

            _locale = config.Locale;
            _sourceID = config.SourceID;
            _sourceVersion = config.SourceVersion;
            _certificateService = certificateService;

            _log.Debug(string.Format("Leaving  {0}", methodName));
        }

        /// <summary>
        /// If validation fails, the returned document is the empty one created below; if an
        /// exception occurs, it may be partly filled or unsigned.
        /// </summary>
        public XmlDocument BuildEntitlementRequest(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, DeviceDescriptor deviceDescriptor, out Error error)
        {
            string methodName = "BuildEntitlementRequest";
            _log.Debug(string.Format("Entering {0}", methodName));

            XmlDocument xmlRequest = new XmlDocument();
            // A null error on return is the only success signal.
            error = null;

            try
            {
                if (ValidateParameters(customerDescriptor, softwareDescriptor, deviceDescriptor, out error) == true)
                {
                    // Set before loading so whitespace is kept exactly as loaded and the document
                    // is not reshaped before it is signed.
                    xmlRequest.PreserveWhitespace = true;
                    xmlRequest.LoadXml(XML_TEMPLATE);

                    PopulateDataValues(customerDescriptor, softwareDescriptor, deviceDescriptor, xmlRequest);
                    // Signing has to come after population so the signature covers the final
                    // values; changing any element afterwards would break verification.
                    AttachSignature(xmlRequest);
                }
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0} - Caught exception: ", methodName), ex);

                error = new Error();
                // Code 999 covers every unexpected exception, with the exception message copied
                // into both Name and Description.
                error.Code = 999;
                error.Name = ex.Message;
                error.Description = string.Format("Error creating SignedEntitlementRequest XML document: {0}", ex.Message);
            }

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return xmlRequest;
        }

        /// <summary>
        /// Checks run in a fixed order and only the first missing field is reported; with both
        /// Customer ID and Hardware Signature empty, the message names "Customer ID". A null
        /// descriptor throws here, and BuildEntitlementRequest reports that as 999.
        /// </summary>
        private bool ValidateParameters(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, DeviceDescriptor deviceDescriptor, out Error error)
        {
            string methodName = "ValidateParameters";
            _log.Debug(string.Format("Entering {0}", methodName));

            bool ret = false;
            error = null;

            string missingField = string.Empty;

            if (string.IsNullOrEmpty(customerDescriptor.CustomerIdentifier))
            {
                missingField = "Customer ID";
            }
            else if (string.IsNullOrEmpty(softwareDescriptor.ProductIdentifier))
            {
                missingField = "Product Identifier";
            }
            else if (string.IsNullOrEmpty(softwareDescriptor.VersionNumber))
            {
                missingField = "Product Version";
            }
            else if (string.IsNullOrEmpty(_sourceID))
            {
                missingField = "Source ID";
            }
            else if (string.IsNullOrEmpty(_sourceVersion))
            {
                missingField = "Source Version";
            }
            else if (string.IsNullOrEmpty(deviceDescriptor.HardwareSignature))
            {
                missingField = "Hardware Signature";
            }
            else
            {
                ret = true;
            }

            if (ret == false)
            {
                _log.Error(string.Format("{0} - Missing parameter: {1} is required", methodName, missingField));

                error = new Error();
                // Code 206 is used for every missing-field case; only the Description names the
                // field.
                error.Code = 206;
                error.Name = "Insufficient Software Details Error";
                error.Description = string.Format("Missing parameter: {0} is required.", missingField);
            }

            _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, ret));
            return ret;
        }

        private void PopulateDataValues(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, DeviceDescriptor deviceDescriptor, XmlDocument xmlRequest)
        {
            string methodName = "PopulateDataValues";
            _log.Debug(string.Format("Entering {0}", methodName));

            XmlNode node = null;
            // All the nodes selected below come from the template, so none of these lookups can
            // miss and they are not null-checked.
            XmlNode xmlEntitlementRequest = xmlRequest.SelectSingleNode(XPATH_ENTITLEMENT_REQUEST);

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_CUSTOMER_ID);
            node.InnerText = customerDescriptor.CustomerIdentifier;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Customer ID", customerDescriptor.CustomerIdentifier));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_SOFTWARE_ID);
            node.InnerText = softwareDescriptor.ProductIdentifier;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Software ID", softwareDescriptor.ProductIdentifier));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_VERSION_ID);
            node.InnerText = softwareDescriptor.VersionNumber;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Software Version", softwareDescriptor.VersionNumber));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_SOURCE_ID);
            node.InnerText = _sourceID;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Source ID", _sourceID));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_SOURCE_VERSION);
            node.InnerText = _sourceVersion;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Source Version", _sourceVersion));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_HARDWARE_SIGNATURE);
            node.InnerText = deviceDescriptor.HardwareSignature;
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Hardware Signature", deviceDescriptor.HardwareSignature));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_CLIENT_DATETIME);
            // Stamped with the local clock at build time, not a value supplied by the caller.
            node.InnerText = DateTime.Now.ToString(DATE_TIME_FORMAT);
            _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Date/Time", node.InnerText));

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_SERIAL_NUMBER);
            if (string.IsNullOrEmpty(softwareDescriptor.SerialNumber) == false)
            {
                node.InnerText = softwareDescriptor.SerialNumber;
                _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Serial Number", softwareDescriptor.SerialNumber));
            }
            else
            {
                // An empty serial number removes the element entirely instead of sending it blank.
                node.ParentNode.RemoveChild(node);
            }

            node = xmlEntitlementRequest.SelectSingleNode(XPATH_LOCALE);
            if (string.IsNullOrEmpty(_locale) == false)
            {
                node.InnerText = _locale;
                _log.Debug(string.Format("{0} - {1,-18} = {2}", methodName, "Locale", _locale));
            }
            else
            {
                // Likewise, Locale is sent only when the config provides one.
                node.ParentNode.RemoveChild(node);
            }

            _log.Debug(string.Format("Leaving  {0}", methodName));
        }

        private void AttachSignature(XmlDocument xmlRequest)
        {
            string methodName = "AttachSignature";
            _log.Debug(string.Format("Entering {0}", methodName));

            // The root's outer XML is copied into a fresh document without the XML declaration,
            // run through inclusive C14N without comments, then reparsed; the signature is
            // computed over that canonical copy.
            string xmlDocumentText = (xmlRequest.SelectSingleNode(XPATH_ROOT_ELEMENT) as XmlElement).OuterXml;
            XmlDocument unsignedXMLDocument = new XmlDocument();
            unsignedXMLDocument.LoadXml(xmlDocumentText);
            XmlDsigC14NTransform canon = new XmlDsigC14NTransform();
            canon.LoadInput(unsignedXMLDocument);
            // The C14N transform's output is a Stream, read to the end as text so it can be loaded
            // again.
            string unsignedXMLDocumentCanon = new StreamReader(canon.GetOutput() as Stream).ReadToEnd();
            XmlDocument unsignedXMLDocumentFinal = new XmlDocument();
            unsignedXMLDocumentFinal.LoadXml(unsignedXMLDocumentCanon);

            SignedXml signedXml = new SignedXml(unsignedXMLDocumentFinal);

            X509Certificate2 certificate = _certificateService.GetSSLCertificate();

            // The certificate must hold an RSA private key; GetRSAPrivateKey returns null
            // otherwise, and ComputeSignature then throws, which surfaces as error 999.
            signedXml.SigningKey = certificate.GetRSAPrivateKey();

            Reference reference = new Reference();
            // An empty Uri references the whole document being signed.
            reference.Uri = "";

            // The enveloped transform leaves the Signature element out of the digest, which is why
            // it can be placed inside the root it signs.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);
            signedXml.AddReference(reference);

            KeyInfo keyInfo = new KeyInfo();
            // Embeds the signing certificate so a verifier can get the public key from the request
            // itself.
            keyInfo.AddClause(new KeyInfoX509Data(certificate));

            signedXml.KeyInfo = keyInfo;

            signedXml.ComputeSignature();

            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // ImportNode is needed because the signature element belongs to the canonical copy; it
            // is added as the last child of SignedEntitlementRequest, after EntitlementRequest.
            xmlRequest.DocumentElement.AppendChild(xmlRequest.ImportNode(xmlDigitalSignature, true));

            _log.Debug(string.Format("Leaving  {0}", methodName));
        }
    }
}
