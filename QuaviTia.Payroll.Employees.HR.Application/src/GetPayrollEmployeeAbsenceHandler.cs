/*
 * Loads notification absences for one employer reference and orders them so that the records
 * sharing an external HR absence ID stay together.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System;
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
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
            GetPayrollEmployeeAbsencesResponse response = new GetPayrollEmployeeAbsencesResponse();
            try
            {
                // Groups by ExternalHrAbsenceId, sorts each group by StartDate, orders the groups
                // by their earliest start and flattens them. Example: A (ID 1, day 5), B (ID 2,
                // day 1) and C (ID 1, day 2) give group 1 as [C, A] and group 2 as [B]. Group 2
                // starts first, so the result is B, C, A. First() cannot fail because every group
                // has at least one item.
                var payrollEmployeeAbsences = 
                    (await _getEmployeeAbsencesQuery
                        .WithEmpRef(request.EmpRef)
                        .ExecuteAsync())
                    .GroupBy(absence => absence.ExternalHrAbsenceId)
                    .Select(group => new
                    {
                        Key = group.Key,
                        Absences = group.ToList().OrderBy(absence => absence.StartDate).ToList()
                    })
                    .OrderBy(group => group.Absences.First().StartDate)
                    .SelectMany(group => group.Absences)
                    .ToList();

                response.PayrollEmployeeAbsences = payrollEmployeeAbsences;
                response.Succeeded = true;
            }
            catch (Exception exception)
            {
                // On failure Succeeded is not set here, and the message is added only if Messages
                // is not null.
                response.Messages?.Add(exception.Message);
            }

            return response;
        }
    }
}
