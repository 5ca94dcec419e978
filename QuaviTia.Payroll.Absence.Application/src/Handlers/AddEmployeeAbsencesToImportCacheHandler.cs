/*
 * Handles a MediatR request that replaces what the import cache holds. It first clears every
 * cached absence, then adds the absences in the request, and reports the outcome on the response.
 * A false result or an exception from either step comes back as Succeeded false with a message, so
 * nothing is thrown to the caller.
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
    public class AddEmployeeAbsencesToImportCacheHandler : IRequestHandler<AddEmployeeAbsencesToImportCacheRequest, AddEmployeeAbsencesToImportCacheResponse>
    {
        private readonly AddEmployeeAbsencesToImportCacheCommand _addEmployeeAbsenceCommand;
        private readonly ClearAllEmployeeAbsencesFromImportCacheCommand _clearEmployeeAbsencesFromImportCacheCommand;

        public AddEmployeeAbsencesToImportCacheHandler(
            AddEmployeeAbsencesToImportCacheCommand addEmployeeAbsenceCommand, 
            ClearAllEmployeeAbsencesFromImportCacheCommand clearEmployeeAbsencesFromImportCacheCommand)
        {
            _addEmployeeAbsenceCommand = addEmployeeAbsenceCommand;
            _clearEmployeeAbsencesFromImportCacheCommand = clearEmployeeAbsencesFromImportCacheCommand;
        }

        public async Task<AddEmployeeAbsencesToImportCacheResponse> Handle(AddEmployeeAbsencesToImportCacheRequest request, CancellationToken cancellationToken)
        {
            var response = new AddEmployeeAbsencesToImportCacheResponse();

            try
            {
                // Clearing must run before adding, so the cache ends up holding only this
                // request's absences; if clearing throws, the add step never runs.
                await _clearEmployeeAbsencesFromImportCacheCommand.ExecuteAsync();

                // The add command returns true for a null or empty list, so an empty request still
                // succeeds and leaves the cache empty.
                response.Succeeded = await _addEmployeeAbsenceCommand.ExecuteAsync(request.EmployeeAbsences);

                if (!response.Succeeded)
                {
                    response.Messages.Add("Failed to add employee absences to import cache.");
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
