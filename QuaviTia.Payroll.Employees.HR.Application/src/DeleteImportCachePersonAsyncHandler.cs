/*
 * Removes the given employee updates from the import cache and wraps the outcome in a response.
 * Unlike the add handler, it does not log failures, and the exception's own message is returned to
 * the caller.
 */
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteImportCachePersonAsyncHandler : IRequestHandler<DeleteImportCachePersonAsyncRequest, DeleteImportCachePersonAsyncResponse>
    {
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;

        public DeleteImportCachePersonAsyncHandler(IEmployeeUpdateRepository employeeUpdateRepository)
        {
            // There is no null check here; a null repository only shows up when Handle runs, as a
            // caught exception.
            _employeeUpdateRepository = employeeUpdateRepository;
        }

        public async Task<DeleteImportCachePersonAsyncResponse> Handle(DeleteImportCachePersonAsyncRequest request, CancellationToken cancellationToken)
        {
            var response = new DeleteImportCachePersonAsyncResponse();

            try
            {
                await _employeeUpdateRepository.RemoveAsync(request.PeopleToDelete);
                response.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
