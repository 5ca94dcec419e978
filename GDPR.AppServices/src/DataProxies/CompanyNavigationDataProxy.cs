/*
 * Gives company navigation a way to read employee records, shaped as standard-request projections,
 * through a data proxy built on the shared context.
 */
namespace GDPR.AppServices.DataProxies
{
    using System.Collections.Generic;

    using GDPR.DomainServices.Interfaces.DataProxies.Navigation;
    using GDPR.DomainServices.Projections;

    using SDK.DomainServices;

    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        #region Constructors and Destructors

        public CompanyNavigationDataProxy(ICommonContext context)
            : base(context)
        {
        }

        #endregion

        public ICollection<GDPRStandardRequestEmployee> GDPRStandardRequestEmployees()
        {
            // Nothing is cached here, so each call goes back to the context's Employees set.
            return this.Context.Employees.Read<GDPRStandardRequestEmployee>();
        }
    }
}
