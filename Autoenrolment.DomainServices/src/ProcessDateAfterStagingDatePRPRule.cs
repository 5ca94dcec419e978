/*
 * Passes when at least one employee's pay reference period around the staging date, sized by that
 * employee's pay frequency, ends before the process date.
 */
using System.Linq;
using Autoenrolment.DomainServices.Calculation;


namespace Autoenrolment.DomainServices
{
    class ProcessDateAfterStagingDatePRPRule : ProcessDateToStagingPRPRelationshipBase
    {
        public override bool SatisfiesRule()
        {
            base.SatisfiesRule();

            // Fails when employees or either date is unset; an empty employee list also fails
            // because Any finds nothing.
            if (Employees == null || !StagingDate.HasValue || !ProcessDate.HasValue)
                return false;

            return Employees.Select(employee => new
            {
                employee,
                endOfStagingDatePRP = AEDateCalculator.EndDateOfPayReferencePeriod(StagingDate.Value, AEDateCalculator.EarningsPeriodFromPaymentPeriod(employee.PayPeriod))
            }).
                Where(a => ProcessDate > a.endOfStagingDatePRP).
                Select(a => a.endOfStagingDatePRP).Any();
        }
    }
}
