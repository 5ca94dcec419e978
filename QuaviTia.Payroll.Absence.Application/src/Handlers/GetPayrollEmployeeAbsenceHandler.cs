/*
 * Returns the notification absences recorded for one employer reference, arranged so that absences
 * sharing an external HR absence id sit together. Any exception becomes a message on the response
 * and leaves Succeeded at its default.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{
    public class GetPayrollEmployeeAbsenceHandler : IRequestHandler<GetPayrollEmployeeAbsencesRequest, GetPayrollEmployeeAbsencesResponse>
    {
        private readonly GetEmployeeNotificationAbsencesQuery _getEmployeeAbsencesQuery;

        public GetPayrollEmployeeAbsenceHandler(GetEmployeeNotificationAbsencesQuery employeeAbsenceQuery)
        {
            _getEmployeeAbsencesQuery = employeeAbsenceQuery;
        }

        public async Task<GetPayrollEmployeeAbsencesResponse> Handle(GetPayrollEmployeeAbsencesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetPayrollEmployeeAbsencesResponse();

            try
            {
                // Within each group absences are sorted by StartDate, and groups are ordered by
                // their earliest StartDate before being flattened. Example: C (id 1, start day 1),
                // B (id 2, day 3) and A (id 1, day 5) give groups id 1 [C, A] and id 2 [B], so the
                // result is C, A, B.
                var activeAbsences = (await _getEmployeeAbsencesQuery.WithEmpRef(request.EmpRef).ExecuteAsync())
                                .GroupBy(absence => absence.ExternalHrAbsenceId)
                                .Select(group => new { Day = group.Key, Absences = group.OrderBy(absence => absence.StartDate).ToList() })
                                .OrderBy(group => group.Absences.First().StartDate)
                                .SelectMany(group => group.Absences)
                                .ToList();

                response.PayrollEmployeeAbsences = activeAbsences;

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
