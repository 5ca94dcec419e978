/*
 * Command to delete the service employments of the listed employees for one company, with the
 * token to authenticate the call.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;
    using System.Collections.Generic;

    public class DeleteServiceEmploymentsRequest : IRequest<DeleteServiceEmploymentsResponse>
    {
        public DeleteServiceEmploymentsRequest(IReadOnlyCollection<int> employeeReferences, string companyId, string token)
        {
            CompanyId = companyId;
            AuthenticationToken = token;
            EmployeeReferences = employeeReferences;
        }

        public string CompanyId { get; }

        public string AuthenticationToken { get; }

        /// <summary>
        /// Stored as passed; nothing here rejects a null or empty collection.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; }
    }
}
