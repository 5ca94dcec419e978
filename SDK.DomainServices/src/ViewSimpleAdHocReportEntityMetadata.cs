/*
 * Declares no properties, so ViewSimpleAdHocReportEntity gains no extra annotations from it.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{    
    public class ViewSimpleAdHocReportEntityMetadata
    {
        public ViewSimpleAdHocReportEntityMetadata()
        {
        }
    }
}
