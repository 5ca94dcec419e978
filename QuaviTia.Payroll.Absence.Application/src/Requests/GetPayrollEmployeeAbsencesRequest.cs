/*
 * MediatR request naming one payroll employee by EmpRef, whose absences should be returned.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;

namespace QuaviTia.Payroll.Absence.Application.Requests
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
