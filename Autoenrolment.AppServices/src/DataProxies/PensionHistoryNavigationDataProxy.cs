using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.AppServices.DataProxies
{
    /// <summary>
    ///     Data proxy for navigation properties if the Pension History entity
    /// </summary>
    public class PensionHistoryNavigationDataProxy : BaseDataProxy, IPensionHistoryNavigationDataProxy
    {
        /// <summary>
        ///     Create an instance of <see cref="PensionHistoryNavigationDataProxy"/>
        /// </summary>
        public PensionHistoryNavigationDataProxy(ICommonContext context) : base(context){ }

        /// <summary>
        ///     Retrieves the update history data
        /// </summary>
        public UpdateHistory GetUpdateHistory(PensionHistoryIdentifier pensionHistoryUid)
        {
            // The lookup matches on HistoryRef alone, so a null identifier throws here, and
            // FindOne is expected to yield a single update history record per pension history.
            return Context.UpdateHistories.FindOne<UpdateHistory>(new UpdateHistoryEntitySpecification().WithHistoryRef(pensionHistoryUid.HistoryRef));
        }
    }
}
