/*
 * Data proxy that reads the first Company record through the shared common context, and exposes a
 * logging start hook whose body is empty.
 */
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.DataProxies;
using Reporting.DomainServices.Projections;
using Reporting.DomainServices.Specifications;
using SDK.DomainServices.Projections;
using SDK.API;

namespace Reporting.AppServices.DataProxies
{
    public class ReportingServicesDataProxy : BaseDataProxy, IReportingServicesDataProxy
    {
        public ReportingServicesDataProxy( ICommonContext context )
            : base( context )
        {
        }

        public Company GetCompany()
        {
            // Returns null when the context holds no Company records, and the first one read when
            // there are several.
            return Context.Company.Read< Company >().FirstOrDefault();
        }

        public void StartLogging()
        {
        }
    }
}
