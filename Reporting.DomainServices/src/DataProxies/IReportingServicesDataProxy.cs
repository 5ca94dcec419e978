/*
 * Declares a data proxy whose only member returns the Company projection and takes no arguments.
 */
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.DataProxies
{
    public interface IReportingServicesDataProxy : IDataProxy
    {
        Company GetCompany();
    }
}
