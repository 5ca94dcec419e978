/*
 * Empty MediatR request; its handler counts distinct cached absences.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class CountEmployeeAbsencesRequest : IRequest<CountEmployeeAbsencesResponse>
    {
    }
}
