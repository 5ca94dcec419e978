/*
 * Adds the request's people to the import cache through the injected command and turns the outcome
 * into a response rather than an exception.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddImportCachePersonHandler : IRequestHandler<AddImportCachePersonRequest, AddImportCachePersonResponse>
    {
        private readonly AddEmployeeToImportCacheCommand _command;

        public AddImportCachePersonHandler(AddEmployeeToImportCacheCommand command)
        {
            _command = command;
        }

        public async Task<AddImportCachePersonResponse> Handle(AddImportCachePersonRequest request, CancellationToken cancellationToken)
        {
            var response = new AddImportCachePersonResponse();
            try
            {
                // Succeeded mirrors the boolean the command returns. A false result adds no
                // message; only a caught exception does.
                response.Succeeded = await _command.ExecuteAsync(request.PeopleToAdd);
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
