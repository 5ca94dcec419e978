/*
 * Handles a count request synchronously: it asks the cache absence query for the number of
 * distinct absence ids and wraps the response in a completed task.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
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
            var response = new CountEmployeeAbsencesResponse();

            try
            {
                // Counts distinct ids, so rows sharing an id count once; for example, ids A, A and
                // B give 2.
                response.EmployeeAbsences = _getEmployeeAbsencesQuery.CountAbsences();
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Succeeded is not set on this path and the count stays 0; the null-conditional
                // skips the message if the list is null.
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
