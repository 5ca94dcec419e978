/*
 * A named module with its own list of properties and list of constraints.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSModule
    {
        string Name { get; set; }
        List<ISLSProperty> Properties { get; set; }
        List<ISLSSoftwareConstraint> Constraints { get; set; }
    }
}
