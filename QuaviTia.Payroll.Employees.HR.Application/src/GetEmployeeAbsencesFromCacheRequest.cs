/*
 * MediatR request for the cached absences, scoped by the caller's account information.
 */
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromCacheRequest : IRequest<GetEmployeeAbsencesFromCacheResponse>
    {
        public IAccountInfo AccountInfo { get; set; }
    }
}
