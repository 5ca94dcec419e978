/*
 * Adds a batch of employee updates to the import cache through a single command call and reports
 * the outcome in a response instead of throwing. The command's boolean return becomes Succeeded. A
 * false result adds a fixed failure message, and any exception is caught, marking the response
 * failed with the exception's message.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Commands;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddEmployeeUpdatesToImportCacheHandler : IRequestHandler<AddEmployeeUpdatesToImportCacheRequest, AddEmployeeUpdatesToImportCacheResponse>
    {
        private readonly AddEmployeeUpdateToImportCacheCommand _addEmployeeUpdateCommand;

        public AddEmployeeUpdatesToImportCacheHandler(AddEmployeeUpdateToImportCacheCommand addEmployeeUpdateCommand)
        {
            _addEmployeeUpdateCommand = addEmployeeUpdateCommand;
        }

        public async Task<AddEmployeeUpdatesToImportCacheResponse> Handle(
            AddEmployeeUpdatesToImportCacheRequest request, CancellationToken cancellationToken)
        {
            var response = new AddEmployeeUpdatesToImportCacheResponse();

            try
            {
                response.Succeeded = await _addEmployeeUpdateCommand.ExecuteAsync(request.EmployeeUpdates);

                if (!response.Succeeded)
                {
                    response.Messages.Add("Failed to add employee updates to import cache.");
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the command end here, so callers see a failure only through
                // Succeeded and Messages.
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
