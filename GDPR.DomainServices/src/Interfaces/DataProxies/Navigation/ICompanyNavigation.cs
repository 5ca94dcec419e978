/*
 * Navigation contract that adds, to INavigation's members, one parameterless call returning
 * GDPRStandardRequestEmployee projections.
 */
using System.Collections.Generic;
using GDPR.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Interfaces.DataProxies.Navigation
{
    public interface ICompanyNavigation : INavigation
    {
        ICollection<GDPRStandardRequestEmployee> GDPRStandardRequestEmployees();
    }
}
