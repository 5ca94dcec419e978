/*
 * Passes when the process date falls inside at least one employee's pay reference period around
 * the staging date, sized by that employee's pay frequency.
 */
using System.Linq;
using Autoenrolment.DomainServices.Calculation;


namespace Autoenrolment.DomainServices
{
    class ProcessDateDuringStagingDatePRPRule : ProcessDateToStagingPRPRelationshipBase
    {
        public override bool SatisfiesRule()
        {
            base.SatisfiesRule();

            // Fails when employees or either date is unset; an empty employee list also fails
            // because Any finds nothing.
            if (Employees == null || !StagingDate.HasValue || !ProcessDate.HasValue)
                return false;

            // Both bounds are inclusive, while the before and after rules compare strictly, so for
            // any one employee exactly one of the three tests holds. Each employee's start and end
            // are computed from the same staging date and pay frequency.
            return Employees.Select(employee => new
            {
                employee,
                startOfStagingDatePRP = AEDateCalculator.StartDateOfPayReferencePeriod(StagingDate.Value, AEDateCalculator.EarningsPeriodFromPaymentPeriod(employee.PayPeriod))
            }).
                Select(a => new
                {
                    a.employee,
                    a.startOfStagingDatePRP,
                    endOfStagingDatePRP = AEDateCalculator.EndDateOfPayReferencePeriod(StagingDate.Value, AEDateCalculator.EarningsPeriodFromPaymentPeriod(a.employee.PayPeriod))
                }).
                Where(
                    a => ProcessDate >= a.startOfStagingDatePRP && ProcessDate <= a.endOfStagingDatePRP).
                Select(a => a.startOfStagingDatePRP).Any();
        }
    }
}
