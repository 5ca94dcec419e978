/*
 * Runs the actioned-absences command for the request's list and reports either success or the
 * exception message.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateActionedAbsencesHandler : IRequestHandler<UpdateActionedAbsencesRequest, UpdateActionedAbsencesResponse>
    {
        private readonly UpdateActionedAbsencesCommand _updateAbsenceActionedCommand;

        public UpdateActionedAbsencesHandler(UpdateActionedAbsencesCommand absenceActionedCommand)
        {
            _updateAbsenceActionedCommand = absenceActionedCommand;
        }

        /// <summary>
        /// Succeeded is set to true only after the command finishes. An exception leaves Succeeded
        /// as BaseResponse set it and adds the exception's message when Messages is not null.
        /// Nothing is rethrown, so callers must check the response.
        /// </summary>
        public async Task<UpdateActionedAbsencesResponse> Handle(
            UpdateActionedAbsencesRequest request,
            CancellationToken cancellationToken)
        {
            var response = new UpdateActionedAbsencesResponse();

            try
            {
                await _updateAbsenceActionedCommand.ExecuteAsync(request.AbsencesToAction);
                response.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
