/*
 * Filters stored employee report selections to one user by the UserID inside their composite
 * identifier, the key ReportingService.SelectEmployees sets. The method returns the instance for
 * chaining.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Reporting.DomainServices.Specifications
{
	public class EmployeeReportSelectionEntitySpecification : CompositeSpecification<EmployeeReportSelectionEntity>
	{
		public EmployeeReportSelectionEntitySpecification WithUserReference(int userId)
		{
			this.AndExpression((m) => ((EmployeeReportSelectionIdentifier)m.UID).UserID == userId, "WithUserReference", userId);
			return this;
		}
	}
}
