/*
 * Passes only when update histories are available and empty; a null result from the base fails it.
 */
namespace Autoenrolment.DomainServices
{
    class NoUpdatesOnOrAfterStagingDatePRPRule : CheckForProcessPeriodsRulesBase
    {
        public override bool SatisfiesRule()
        {
            var updateHistories = GetUpdateHistories();

            return updateHistories != null && updateHistories.Count == 0;
        }
    }
}
