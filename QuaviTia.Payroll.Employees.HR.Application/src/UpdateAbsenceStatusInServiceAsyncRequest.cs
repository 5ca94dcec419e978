/*
 * Immutable MediatR request that sets one status on a list of absences in the service, authorised
 * by a token.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateAbsenceStatusInServiceAsyncRequest : IRequest<UpdateAbsenceStatusInServiceAsyncResponse>
    {
        public UpdateAbsenceStatusInServiceAsyncRequest(
             string authenticationToken,
             EmployeeAbsenceStatus absenceStatus,
             IList<CacheEmployeeAbsence> employeeAbsencesToUpdate)
        {
            AuthenticationToken = authenticationToken;
            AbsenceStatus = absenceStatus;
            // A null list becomes an empty one, so the handler can enumerate
            // EmployeeAbsencesToUpdate without checking for null.
            EmployeeAbsencesToUpdate = employeeAbsencesToUpdate ?? new List<CacheEmployeeAbsence>();
        }

        public string AuthenticationToken { get; }

        public EmployeeAbsenceStatus AbsenceStatus { get; }

        public IList<CacheEmployeeAbsence> EmployeeAbsencesToUpdate { get; }
    }
}
