/*
 * Deletes a batch of cached employee absences one at a time through the delete command. It
 * collects the absences that were removed and adds a message for each one that threw. A failure on
 * one absence does not stop the rest, and the response reports success however many deletions
 * failed.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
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
            var response = new DeleteAbsencesFromCacheAsyncResponse
            {
                DeletedEmployeeAbsences = new List<Domain.Model.CacheEmployeeAbsence>()
            };

            // Each absence is tried on its own, so DeletedEmployeeAbsences keeps the order of the
            // request list.
            foreach (var absence in request.EmployeeAbsencesToDelete)
            {
                try
                {
                    await _deleteEmployeeAbsenceCommand.ExecuteAsync(absence);
                    // This runs only after ExecuteAsync completes, so an absence that threw never
                    // appears in the deleted list.
                    response.DeletedEmployeeAbsences.Add(absence);
                }
                catch (Exception ex)
                {
                    response.Messages.Add($"Employee absence: {absence.Id} with employment ID: {absence.EmploymentId} could not be deleted from the cache. " + ex.Message);
                }
            }

            // This is set true even when every deletion failed, so callers find failed items only
            // in Messages.
            response.Succeeded = true;

            return response;
        }
    }
}
