/*
 * Passes when update histories are available and hold at least one entry; a null result fails it.
 */
namespace Autoenrolment.DomainServices
{
    class StagingDatePRPOrLaterUpdatedRule : CheckForProcessPeriodsRulesBase
    {
        public override bool SatisfiesRule()
        {
            var updateHistories = GetUpdateHistories();

            return updateHistories != null && updateHistories.Count > 0;
        }
    }
}
