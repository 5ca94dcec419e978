/*
 * MediatR request for one employee's payroll absences, keyed by an EmpRef that is fixed at
 * construction.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetPayrollEmployeeAbsencesRequest : IRequest<GetPayrollEmployeeAbsencesResponse>
    {
        public GetPayrollEmployeeAbsencesRequest(int empRef)
        {
            EmpRef = empRef;
        }

        public int EmpRef { get; }
    }
}
