/*
 * Answers a count request by asking the absence query for its count and wrapping the result in an
 * already completed task.
 */
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CountEmployeeAbsencesHandler : IRequestHandler<CountEmployeeAbsencesRequest, CountEmployeeAbsencesResponse>
    {
        private readonly GetEmployeeAbsencesQuery _getEmployeeAbsencesQuery;

        public CountEmployeeAbsencesHandler(GetEmployeeAbsencesQuery getEmployeeAbsencesQuery)
        {
            _getEmployeeAbsencesQuery = getEmployeeAbsencesQuery;
        }

        public Task<CountEmployeeAbsencesResponse> Handle(CountEmployeeAbsencesRequest request, CancellationToken cancellationToken)
        {
            CountEmployeeAbsencesResponse response = new CountEmployeeAbsencesResponse();

            try
            {
                // CountAbsences is called synchronously, so Handle has nothing to await and uses
                // Task.FromResult.
                response.EmployeeAbsences = _getEmployeeAbsencesQuery.CountAbsences();
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // On failure Succeeded is left unset here, and the message is added only when
                // Messages is not null.
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
