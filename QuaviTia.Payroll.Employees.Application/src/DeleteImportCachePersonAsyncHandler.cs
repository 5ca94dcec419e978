/*
 * Removes the request's people from the import cache through the injected delete command. The
 * command's boolean result, or any exception it throws, becomes the response.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class DeleteImportCachePersonAsyncHandler : IRequestHandler<DeleteImportCachePersonAsyncRequest, DeleteImportCachePersonAsyncResponse>
    {
        private readonly DeleteEmployeesListCommand _command;

        public DeleteImportCachePersonAsyncHandler(DeleteEmployeesListCommand command)
        {
            _command = command;
        }

        public async Task<DeleteImportCachePersonAsyncResponse> Handle(DeleteImportCachePersonAsyncRequest request, CancellationToken cancellationToken)
        {
            var response = new DeleteImportCachePersonAsyncResponse();
            try
            {
                // A false return leaves Messages empty; only a caught exception adds its message,
                // with Succeeded set to false.
                response.Succeeded = await _command.ExecuteAsync(request.PeopleToDelete);
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return response;
        }
    }
}
