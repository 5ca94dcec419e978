/*
 * Writes a batch of employee absences into the import cache through an injected command. The
 * outcome comes back as a success flag plus messages rather than as an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class AddEmployeeAbsencesToImportCacheHandler : IRequestHandler<AddEmployeeAbsencesToImportCacheRequest, AddEmployeeAbsencesToImportCacheResponse>
    {
        private readonly AddEmployeeAbsencesToImportCacheCommand _addEmployeeAbsencesCommand;

        public AddEmployeeAbsencesToImportCacheHandler(AddEmployeeAbsencesToImportCacheCommand addEmployeeAbsencesCommand)
        {
            _addEmployeeAbsencesCommand = addEmployeeAbsencesCommand;
        }
        
        public async Task<AddEmployeeAbsencesToImportCacheResponse> Handle(AddEmployeeAbsencesToImportCacheRequest request, CancellationToken cancellationToken)
        {
            AddEmployeeAbsencesToImportCacheResponse response = new AddEmployeeAbsencesToImportCacheResponse();

            try
            {
                // A null or empty list counts as success without calling the command, so an empty
                // batch never reaches the cache.
                if (request.EmployeeAbsences == null || request.EmployeeAbsences.Count == 0)
                {
                    response.Succeeded = true;
                    return response;
                }
                
                // The command's boolean result becomes the response flag directly; a false result
                // without an exception gets the generic message below.
                response.Succeeded = await _addEmployeeAbsencesCommand.ExecuteAsync(request.EmployeeAbsences);

                if (!response.Succeeded)
                {
                    response.Messages.Add($"Failed to add employee absences to import cache.");
                }
            }
            catch (Exception exception)
            {
                // Any exception from the command is caught here, so Handle returns a failed
                // response carrying the exception message instead of throwing.
                response.Succeeded = false;
                response.Messages.Add(exception.Message);
            }

            return response;
        }
    }
}
