/*
 * Request for payslip summaries of the given employees; the reference collection is stored as
 * passed, with no null or empty check.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using System.Collections.Generic;
    using MediatR;

    public class GetPayslipsSummariesRequest : IRequest<GetPayslipsSummariesResponse>
    {
        public GetPayslipsSummariesRequest(IReadOnlyCollection<int> employeeReferences)
        {
            EmployeeReferences = employeeReferences;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }
    }
}
