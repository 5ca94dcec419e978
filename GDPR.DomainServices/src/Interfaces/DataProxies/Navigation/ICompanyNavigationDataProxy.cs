/*
 * Data-proxy counterpart of ICompanyNavigation. It extends INavigationDataProxy and declares the
 * same parameterless GDPRStandardRequestEmployees call returning a collection.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Interfaces.DataProxies.Navigation
{
    public interface ICompanyNavigationDataProxy : INavigationDataProxy
    {
        ICollection<GDPRStandardRequestEmployee> GDPRStandardRequestEmployees();
    }
}
