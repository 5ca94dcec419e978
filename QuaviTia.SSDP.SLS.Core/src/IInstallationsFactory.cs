/*
 * Internal contract that converts an installations XmlDocument into ISLSSoftwareInstallation
 * objects.
 */
using System.Collections.Generic;
using System.Xml;

namespace QuaviTia.SSDP.SLS.Core
{
   internal interface IInstallationsFactory
   {
       List<ISLSSoftwareInstallation> ToInstallations(XmlDocument xmlInstallations);
   }
}
