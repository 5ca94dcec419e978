/*
 * An ISLSResponse that also carries a list of ISLSSoftware licences.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSSoftwareLicenceResponse : ISLSResponse
    {
        List<ISLSSoftware> SoftwareLicences { get; set; }
    }
}
