/*
 * Deletes a list of cached absences one at a time through the injected delete command. The ones
 * that went through are collected in the response, and each one whose delete threw gets an error
 * message.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteAbsencesFromCacheAsyncHandler : IRequestHandler<DeleteAbsencesFromCacheAsyncRequest, DeleteAbsencesFromCacheAsyncResponse>
    {
        private readonly DeleteEmployeeAbsenceCommand _deleteEmployeeAbsenceCommand;

        public DeleteAbsencesFromCacheAsyncHandler(DeleteEmployeeAbsenceCommand deleteEmployeeAbsenceCommand)
        {
            _deleteEmployeeAbsenceCommand = deleteEmployeeAbsenceCommand;
        }

        public async Task<DeleteAbsencesFromCacheAsyncResponse> Handle(DeleteAbsencesFromCacheAsyncRequest request, CancellationToken cancellationToken)
        {
            DeleteAbsencesFromCacheAsyncResponse response = new DeleteAbsencesFromCacheAsyncResponse
                {
                    DeletedEmployeeAbsences = new List<CacheEmployeeAbsence>()
                };

            // Each delete is awaited in turn, and a failure on one does not stop the loop, so the
            // response can mix deleted items and error messages.
            foreach (CacheEmployeeAbsence absence in request.EmployeeAbsencesToDelete)
            {
                try
                {
                    await _deleteEmployeeAbsenceCommand.ExecuteAsync(absence);
                    // Reached only when ExecuteAsync returned without throwing, so the list holds
                    // just the absences whose delete completed.
                    response.DeletedEmployeeAbsences.Add(absence);
                }
                catch (Exception ex)
                {
                    response.Messages.Add($"Employee absence: {absence.Id} with employment ID: {absence.EmploymentId} could not be deleted from the cache. " + ex.Message);
                }
            }

            // Set true even when every delete failed, so callers see partial failure only through
            // Messages or by comparing DeletedEmployeeAbsences with the input.
            response.Succeeded = true;

            return response;
        }
    }
}
