/*
 * MediatR request to delete service employments for the given employee references in one company,
 * with the token used to authenticate; its handler returns DeleteServiceEmploymentsResponse.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using Common;
    using MediatR;
    using System.Collections.Generic;

    public class DeleteServiceEmploymentsRequest : IRequest<DeleteServiceEmploymentsResponse>
    {
        /// <summary>
        /// Arguments are stored as given, with no null or empty check.
        /// </summary>
        public DeleteServiceEmploymentsRequest(IReadOnlyCollection<int> employeeReferences, string companyId, string token)
        {
            CompanyId = companyId;
            AuthenticationToken = token;
            EmployeeReferences = employeeReferences;
        }

        public string CompanyId { get; }

        public string AuthenticationToken { get; }

        public IReadOnlyCollection<int> EmployeeReferences { get; }
    }
}
