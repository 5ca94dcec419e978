/*
 * Passes when the staging date is at least 42 days past; staged 1 March, it passes from 12 April.
 */
namespace Autoenrolment.DomainServices
{
    class StagingDateMoreThan6WeeksAgoRule : WhereIsStagingDateBaseRule
    {
        public override bool SatisfiesRule()
        {
            base.SatisfiesRule();

            return StagingDate.HasValue && (SystemDate > StagingDate.Value.Date && StagingDate.Value.Date.AddDays(TimeThresholdDays) <= SystemDate);
        }
    }
}
