/*
 * Deletes notification absences by their IDs through an injected command and returns how many were
 * removed.
 */
using System.Threading;
using System.Threading.Tasks;
using System;
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteNotificationAbsencesHandler : IRequestHandler<DeleteNotificationAbsencesRequest, DeleteNotificationAbsencesResponse>
    {
        private readonly DeleteNotificationAbsencesCommand _updateAbsenceActionedCommand;

        public DeleteNotificationAbsencesHandler(DeleteNotificationAbsencesCommand absenceActionedCommand)
        {
            _updateAbsenceActionedCommand = absenceActionedCommand;
        }
        
        public async Task<DeleteNotificationAbsencesResponse> Handle(DeleteNotificationAbsencesRequest request, CancellationToken cancellationToken)
        {
            DeleteNotificationAbsencesResponse response = new DeleteNotificationAbsencesResponse();
            try
            {
                // The count comes from the command's result, and Succeeded is set only after that
                // call returns without throwing.
                response.AbsencesDeletedCount = await _updateAbsenceActionedCommand.ExecuteAsync(request.AbsenceIdsToDelete);
                response.Succeeded = true;
            }
            catch (Exception exception)
            {
                // On an exception the count and Succeeded keep their defaults, and the message is
                // added only if Messages is not null.
                response.Messages?.Add(exception.Message);
            }

            return response;
        }
    }
}
