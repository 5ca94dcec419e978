/*
 * Answers a company's request for its GDPR standard-request employees by passing it straight to
 * the navigation data proxy supplied at construction.
 */
using GDPR.DomainServices.Interfaces.DataProxies.Navigation;
using GDPR.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace GDPR.DomainServices.Navigation
{
    public class CompanyNavigation : ICompanyNavigation, INavigation
    {
        /// <summary>
        /// The proxy is stored as given, with no null check, so a null proxy only fails when
        /// GDPRStandardRequestEmployees is called.
        /// </summary>
        public CompanyNavigation(ICompanyNavigationDataProxy companyNavigationDataProxy)
        {
            DataProxy = companyNavigationDataProxy;
        }

        public ICollection<GDPRStandardRequestEmployee> GDPRStandardRequestEmployees()
        {
            return DataProxy.GDPRStandardRequestEmployees();
        }



        /// <summary>
        /// Private and set only by the constructor, so every navigation call goes through this one
        /// proxy.
        /// </summary>
        ICompanyNavigationDataProxy DataProxy { get; set; }
    }
}
