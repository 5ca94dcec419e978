/*
 * Builds an XmlDocument either from a file path or from XML text.
 */
using System;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface IDocumentFactory
    {
        XmlDocument ToXmlDocument(String path);
        XmlDocument ToXmlDocumentFromString(String content);
    }
}
