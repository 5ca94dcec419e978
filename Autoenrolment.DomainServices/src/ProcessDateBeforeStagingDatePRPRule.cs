/*
 * Passes when at least one employee's pay reference period around the staging date, sized by that
 * employee's pay frequency, starts after the process date.
 */
using System.Linq;
using Autoenrolment.DomainServices.Calculation;


namespace Autoenrolment.DomainServices
{
    class ProcessDateBeforeStagingDatePRPRule : ProcessDateToStagingPRPRelationshipBase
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
                startOfStagingDatePRP = AEDateCalculator.StartDateOfPayReferencePeriod(StagingDate.Value, AEDateCalculator.EarningsPeriodFromPaymentPeriod(employee.PayPeriod))
            }).
                Where(a => ProcessDate < a.startOfStagingDatePRP).
                Select(a => a.startOfStagingDatePRP).Any();
        }
    }
}
