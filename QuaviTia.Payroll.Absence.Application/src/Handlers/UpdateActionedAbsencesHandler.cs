/*
 * Runs the actioned-absences command once for the whole batch and reports the outcome: success if
 * the command returns, otherwise the exception message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{
    public class UpdateActionedAbsencesHandler : IRequestHandler<UpdateActionedAbsencesRequest, UpdateActionedAbsencesResponse>
    {
        private readonly UpdateActionedAbsencesCommand _updateAbsenceActionedCommand;
        
        public UpdateActionedAbsencesHandler(UpdateActionedAbsencesCommand absenceActionedCommand)
        {
            _updateAbsenceActionedCommand = absenceActionedCommand;
        }
        
        public async Task<UpdateActionedAbsencesResponse> Handle(UpdateActionedAbsencesRequest request, CancellationToken cancellationToken)
        {
            // Succeeded is set only on the success path, so a thrown command leaves the response
            // with its default value.
            var response = new UpdateActionedAbsencesResponse();
            try
            {
                await _updateAbsenceActionedCommand.ExecuteAsync(request.AbsencesToAction);
                response.Succeeded = true;

            }
            catch (Exception e)
            {
                // The null-conditional skips recording the message when Messages was never
                // initialised.
                response.Messages?.Add(e.Message);
            }
            return response;
        }
    }
}
