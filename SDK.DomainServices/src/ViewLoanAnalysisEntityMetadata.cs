using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Metadata for ViewLoanAnalysisEntity
    /// </summary>
    public class ViewLoanAnalysisEntityMetadata
    {
    }
}
