/*
 * Builds filters over update history entities by chaining conditions. Each method ANDs a
 * predicate, together with its name and argument, onto the composite specification and returns the
 * same instance. The filters select by the employee or history reference held in the UID, or by
 * period and process dates.
 */
using System;
using SDK.DomainServices;

namespace Payments.DomainServices
{
    public class UpdateHistoryEntitySpecification : CompositeSpecification<UpdateHistoryEntity>
    {
        public UpdateHistoryEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            // Delegates to the int overload with the identifier's Reference, so both overloads
            // record under the same name. A null identifier throws here.
            return WithEmployeeReference(employeeUid.Reference);
        }

        public UpdateHistoryEntitySpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(arg => ((UpdateHistoryIdentifier)arg.UID).EmployeeReference == employeeReference, nameof(WithEmployeeReference), employeeReference);
            return this;
        }

        public UpdateHistoryEntitySpecification WithHistoryRef(string historyRef)
        {
            AndExpression(arg => ((UpdateHistoryIdentifier)arg.UID).HistoryReference == historyRef, nameof(WithHistoryRef), historyRef);
            return this;
        }

        public UpdateHistoryEntitySpecification WithPeriodStartDateOnOrAfter(DateTime periodStart)
        {
            // The bound is inclusive. Combined with WithPeriodEndDateOnOrBefore, it keeps only
            // periods lying wholly inside a window.
            AndExpression(arg => arg.PeriodStart >= periodStart, nameof(WithPeriodStartDateOnOrAfter), periodStart);
            return this;
        }

        public UpdateHistoryEntitySpecification WithPeriodEndDateOnOrBefore(DateTime periodEnd)
        {
            AndExpression(arg => arg.PeriodEnd <= periodEnd, nameof(WithPeriodEndDateOnOrBefore), periodEnd);
            return this;
        }

        public UpdateHistoryEntitySpecification WithDateRange(DateTime start, DateTime end)
        {
            // Both ends are inclusive, and start and end are recorded together as one object
            // array.
            AndExpression(arg => (arg.ProcessDate >= start) && (arg.ProcessDate <= end), nameof(WithDateRange), new object[] { start, end });
            return this;
        }

        public UpdateHistoryEntitySpecification WithProcessDate(DateTime processDate)
        {
            // Uses exact equality, including time of day, so a stored date whose time part differs
            // from the one given does not match.
            AndExpression(arg => arg.ProcessDate == processDate, nameof(WithProcessDate), processDate);
            return this;
        }

        public UpdateHistoryEntitySpecification WithDateWithinPeriod(DateTime? date)
        {
            // A null date adds no filter and returns the specification unchanged. Otherwise it
            // keeps histories whose period covers the date, with both ends inclusive.
            if (date.HasValue) AndExpression(arg => (arg.PeriodStart <= date) && (arg.PeriodEnd >= date), nameof(WithDateWithinPeriod), date);
            return this;
        }
    }
}
