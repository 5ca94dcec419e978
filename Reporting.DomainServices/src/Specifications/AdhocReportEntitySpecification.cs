/*
 * Filters stored ad hoc report rows down to one user's, matching the UserID that
 * ReportingService.AddAdditionalInfo stamps on each row. The method returns the same instance so
 * further conditions can be chained.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;
using System.Linq.Expressions;

namespace Reporting.DomainServices.Specifications
{
    public class AdhocReportEntitySpecification : CompositeSpecification<AdhocReportEntity>
    {
        public AdhocReportEntitySpecification WithUserReference(int userId)
        {
            this.AndExpression((m) => m.UserID == userId, "WithUserReference", userId);
            return this;
        }
    }
}
