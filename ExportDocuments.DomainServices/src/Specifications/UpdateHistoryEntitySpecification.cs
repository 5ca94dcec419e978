/*
 * Filters update history rows by employee reference, process date window and the OnHoliday flag,
 * ANDing each call onto the same chained specification.
 */
using System;
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
	public class UpdateHistoryEntitySpecification : CompositeSpecification<UpdateHistoryEntity>
	{
		public UpdateHistoryEntitySpecification WithEmployeeReferences( int[] employees )
		{
			AndExpression( arg => employees.Contains( ( (UpdateHistoryIdentifier)arg.UID ).EmployeeReference ), "WithEmployeeReferences", employees );

			return this;
		}

		public UpdateHistoryEntitySpecification WithProcessDateOnOrAfter( DateTime start )
		{
			// Drops the time of day, so a start at 14:30 still admits rows from earlier that same
			// day.
			var startDateOnly = start.Date;
			// Rows with no ProcessDate fail both date filters.
			AndExpression( arg => arg.ProcessDate != null && arg.ProcessDate >= startDateOnly, "WithProcessDateOnOrAfter", startDateOnly );

			return this;
		}

		public UpdateHistoryEntitySpecification WithProcessDateOnOrBefore( DateTime end )
		{
			// Truncates to midnight, so a row whose ProcessDate is 10:00 on the end day falls
			// outside the window.
			var endDateOnly = end.Date;
			AndExpression( arg => arg.ProcessDate != null && arg.ProcessDate <= endDateOnly, "WithProcessDateOnOrBefore", endDateOnly );

			return this;
		}

		public UpdateHistoryEntitySpecification WithoutAdvancedPeriods()
		{
			AndExpression( arg => arg.OnHoliday == false, "WithoutAdvancedPeriods", null );

			return this;
		}
	}
}
