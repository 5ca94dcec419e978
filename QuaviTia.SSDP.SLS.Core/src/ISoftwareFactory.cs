/*
 * Internal contract that reads ISLSSoftware items out of an entitlement XmlDocument.
 */
using System.Collections.Generic;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
    internal interface ISoftwareFactory
    {
        List<ISLSSoftware> ToSoftware(XmlDocument xmlEntitlement);
    }
}
