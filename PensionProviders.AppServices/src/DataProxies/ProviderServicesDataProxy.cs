/*
 * Returns the first company row from the shared context, or null when the Company collection is
 * empty.
 */
using System.Linq;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.AppServices.DataProxies
{
    public class ProviderServicesDataProxy : BaseDataProxy, IProviderServicesDataProxy
    {
        public ProviderServicesDataProxy(ICommonContext context)
            : base(context)
        {

        }

        public Company GetCompany()
        {
            return Context.Company.Read<Company>().FirstOrDefault();
        }
    }
}
