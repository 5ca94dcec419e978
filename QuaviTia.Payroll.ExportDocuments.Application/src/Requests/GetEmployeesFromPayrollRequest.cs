/*
 * Query to read the listed employees from payroll.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using System.Collections.Generic;
    using MediatR;
    using Responses;

    public class GetEmployeesFromPayrollRequest : IRequest<GetEmployeesFromPayrollResponse>
    {
        /// <summary>
        /// The constructor always overwrites this empty default, so passing null leaves the
        /// property null.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; } = new List<int>();

        public GetEmployeesFromPayrollRequest(IReadOnlyCollection<int> employeeReferences)
        {
            EmployeeReferences = employeeReferences;
        }
    }
}
