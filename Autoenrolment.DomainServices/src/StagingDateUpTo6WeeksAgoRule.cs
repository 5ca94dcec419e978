/*
 * Passes from the staging date through the 41st day after; staged 1 March, it fails from 12 April.
 */
namespace Autoenrolment.DomainServices
{
    class StagingDateUpTo6WeeksAgoRule : WhereIsStagingDateBaseRule
    {
        public override bool SatisfiesRule()
        {
            base.SatisfiesRule();

            return StagingDate.HasValue && (SystemDate >= StagingDate.Value.Date && StagingDate.Value.Date.AddDays(TimeThresholdDays) > SystemDate);
        }
    }
}
