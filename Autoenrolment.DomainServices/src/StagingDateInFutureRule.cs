/*
 * Passes when the staging date is set and falls after today, comparing dates without time.
 */
namespace Autoenrolment.DomainServices
{
    class StagingDateInFutureRule : WhereIsStagingDateBaseRule
    {
        public override bool SatisfiesRule()
        {
            base.SatisfiesRule();

            return StagingDate.HasValue && (StagingDate.Value.Date > SystemDate);
        }
    }
}
