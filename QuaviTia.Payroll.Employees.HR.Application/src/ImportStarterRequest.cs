/*
 * Immutable input for importing one starter. The token goes to the ERM synchroniser, and
 * CacheEmployee is added to payroll and later removed from the cache. A null update is accepted
 * here and rejected by the handler.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportStarterRequest : IRequest<ImportStarterResponse>
    {
 


        public string AuthenticationToken { get; }
        public EmployeeUpdate CacheEmployee { get; }

        public ImportStarterRequest(string authenticationToken, EmployeeUpdate cacheEmployee)
        {
            AuthenticationToken = authenticationToken;
            CacheEmployee = cacheEmployee;
        }
    }
}
