/*
 * An ISLSResponse that also carries a list of software installations.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSInstallationResponse : ISLSResponse
    {
        List<ISLSSoftwareInstallation> Installations { get; set; }
    }
}
