/*
 * Adds a batch of employee updates to the import cache through the update repository and reports
 * the outcome in a response instead of throwing. Any exception raised while reading the request or
 * adding is logged with its details. The caller then gets Succeeded false and a fixed message, not
 * the exception text.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class AddImportCachePersonHandler : IRequestHandler<AddImportCachePersonRequest, AddImportCachePersonResponse>
    {
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;
        private readonly ILogger<AddImportCachePersonHandler> _logger;

        public AddImportCachePersonHandler(
            IEmployeeUpdateRepository employeeUpdateRepository, 
            ILogger<AddImportCachePersonHandler> logger)
        {
            // Both dependencies are checked when the handler is built, so a missing registration
            // fails at construction rather than on the first request.
            _employeeUpdateRepository = employeeUpdateRepository ?? throw new ArgumentNullException(nameof(employeeUpdateRepository));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<AddImportCachePersonResponse> Handle(AddImportCachePersonRequest request, CancellationToken cancellationToken)
        {
            var response = new AddImportCachePersonResponse();
            try
            {
                await _employeeUpdateRepository.AddAsync(request.PeopleToAdd);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred while adding employees to import cache.");

                response.Succeeded = false;
                response.Messages.Add("Error occurred while adding employees to import cache.");
            }

            return response;
        }
    }
}
