/*
 * Parameterless MediatR request asking for a count of employee absences.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CountEmployeeAbsencesRequest : IRequest<CountEmployeeAbsencesResponse>
    {
    }
}
