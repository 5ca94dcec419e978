/*
 * Passes a request's payroll employees to AddEmployeeWatermarkCommand with the Import action, and
 * reports the outcome in a response object instead of letting exceptions escape. The command is
 * injected through the constructor and reused for every request this handler serves.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Records an Imported watermark for each supplied person.
    /// </summary>
    public class AddEmployeeWatermarkHandler : IRequestHandler<AddEmployeeWatermarkRequest, AddEmployeeWatermarkResponse>
    {
        private readonly AddEmployeeWatermarkCommand _command;

        public AddEmployeeWatermarkHandler(AddEmployeeWatermarkCommand command)
        {
            _command = command;
        }

        public async Task<AddEmployeeWatermarkResponse> Handle(AddEmployeeWatermarkRequest request, CancellationToken cancellationToken)
        {
            var response = new AddEmployeeWatermarkResponse();

            try
            {
                await _command.ExecuteAsync(request.PayrollEmployees, WatermarkActionType.Import);
                // Succeeded is set only after the awaited ExecuteAsync completes without throwing,
                // so a faulted task skips this line and lands in the catch below.
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                // The whole message chain returned by Messages() is kept, not just the outermost
                // message.
                response.Messages.AddRange(e.Messages());
            }

            return response;
        }
    }
}
