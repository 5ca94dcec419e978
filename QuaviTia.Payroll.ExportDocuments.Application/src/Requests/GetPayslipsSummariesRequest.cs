/*
 * Query for payslip summaries of the listed employees. The collection is stored as passed, with no
 * null or empty check, and no date range is involved.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using System.Collections.Generic;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

    public class GetPayslipsSummariesRequest : IRequest<GetPayslipsSummariesResponse>
    {
        public GetPayslipsSummariesRequest(IReadOnlyCollection<int> employeeReferences)
        {
            EmployeeReferences = employeeReferences;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }
    }
}
