/*
 * Deletes notification absences by id through a single command call and returns how many were
 * deleted. Any exception becomes a message on the response instead of propagating, and Succeeded
 * stays at its default.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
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
            var response = new DeleteNotificationAbsencesResponse();

            try
            {
                // The whole id list goes to the command in one call, so the count is whatever the
                // command reports rather than a tally per id.
                response.AbsencesDeletedCount = await _updateAbsenceActionedCommand.ExecuteAsync(request.AbsenceIdsToDelete);
                response.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                // Succeeded is not set on this path, so a failure shows as its default value plus
                // this message; the null-conditional skips the message when the response has no
                // Messages list.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
