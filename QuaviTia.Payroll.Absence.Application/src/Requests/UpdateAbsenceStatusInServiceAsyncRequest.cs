/*
 * Immutable MediatR request asking for a set of cache absences to be moved to one status in the
 * service.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Absence.Domain.Model.Enums;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class UpdateAbsenceStatusInServiceAsyncRequest : IRequest<UpdateAbsenceStatusInServiceAsyncResponse>
    {
        public UpdateAbsenceStatusInServiceAsyncRequest(string authenticationToken, EmployeeAbsenceStatus absenceStatus, IList<CacheEmployeeAbsence> employeeAbsencesToUpdate)
        {
            AuthenticationToken = authenticationToken;
            AbsenceStatus = absenceStatus;
            // A null list becomes an empty one so handlers can iterate without a check; the token
            // is stored without validation.
            EmployeeAbsencesToUpdate = employeeAbsencesToUpdate ?? new List<CacheEmployeeAbsence>();

        }

        public string AuthenticationToken { get; }

        public EmployeeAbsenceStatus AbsenceStatus { get; }

        public IList<CacheEmployeeAbsence> EmployeeAbsencesToUpdate { get; }
    }
}
