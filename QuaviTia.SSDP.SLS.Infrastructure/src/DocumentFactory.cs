/*
 * Loads an XmlDocument either from a file path or from XML text; any load or parse error is logged
 * and reported as a null return instead of an exception.
 */
using log4net;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    internal class DocumentFactory : IDocumentFactory
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(DocumentFactory));

        public XmlDocument ToXmlDocument(string path)
        {
            string methodName = "ToXmlDocument";
            _log.Debug(string.Format("Entering {0}", methodName));

            XmlDocument xmlDocument = null;

            try
            {
                xmlDocument = new XmlDocument();
                // XmlDocument.Load treats the argument as a file path or URL to read from.
                xmlDocument.Load(path);
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0} - Caught exception:", methodName), ex);
                // Drops the partly loaded document, so callers must test for null rather than
                // catch exceptions.
                xmlDocument = null;
            }

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return xmlDocument;
        }

        public XmlDocument ToXmlDocumentFromString(string content)
        {
            string methodName = "ToXmlDocumentFromString";
            _log.Debug(string.Format("Entering {0}", methodName));

            XmlDocument xmlDocument = null;

            try
            {
                xmlDocument = new XmlDocument();
                // LoadXml parses the argument as XML markup itself, not as a location.
                xmlDocument.LoadXml(content);
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0} - Caught exception:", methodName), ex);
                xmlDocument = null;
            }

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return xmlDocument;
        }
    }
}
