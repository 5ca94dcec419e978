/*
 * Sends a request's payroll employees to the same AddEmployeeWatermarkCommand that the import
 * handler uses, but with the Export action, and turns any exception into a failed response
 * carrying its message chain.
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
    /// Uses the same command as the import handler but records Exported instead.
    /// </summary>
    public class AddExportEmployeeWaterMarkHandler : IRequestHandler<AddExportEmployeeWaterMarkRequest, AddExportEmployeeWaterMarkResponse>
    {
        private readonly AddEmployeeWatermarkCommand _command;

        public AddExportEmployeeWaterMarkHandler(AddEmployeeWatermarkCommand command)
        {
            _command = command;
        }

        public async Task<AddExportEmployeeWaterMarkResponse> Handle(AddExportEmployeeWaterMarkRequest request, CancellationToken cancellationToken)
        {
            // Both paths below set Succeeded explicitly, so the result never depends on the
            // response's initial value.
            var response = new AddExportEmployeeWaterMarkResponse();

            try
            {
                // The action type is the only difference from AddEmployeeWatermarkHandler.
                await _command.ExecuteAsync(request.PayrollEmployees, WatermarkActionType.Export);
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                // As in the import handler, every message from Messages() is appended, so one
                // failure can add several entries to Messages.
                response.Messages.AddRange(e.Messages());
            }

            return response;
        }
    }
}
