/*
 * Writes a batch of starter people to the employee import cache. First it loads the cached
 * employees that have a starter id. For each incoming person whose StarterId matches one of them,
 * it copies that cached employee's Id onto the person. With no cached starters the people are
 * written unchanged. Any exception is caught and returned as a failed response with its message,
 * so callers must check Succeeded rather than expect a throw.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MediatR;
    using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
    using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
    using QuaviTia.Payroll.Domain.Core.Model;

    public class AddStartersHandler : IRequestHandler<AddStartersRequest, AddStartersResponse>
    {
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly AddEmployeeToImportCacheCommand _addEmployeeCommand;

        public AddStartersHandler(GetEmployeesListQuery getEmployeesListQuery, AddEmployeeToImportCacheCommand addEmployeeCommand)
        {
            _getEmployeesListQuery = getEmployeesListQuery;
            _addEmployeeCommand = addEmployeeCommand;
        }

        public async Task<AddStartersResponse> Handle(AddStartersRequest request, CancellationToken cancellationToken)
        {
            var response = new AddStartersResponse();

            try
            {
                var employeeList = _getEmployeesListQuery.WithStarterId().Execute();

                // A null result and an empty list both take this branch, since null?.Any() yields
                // null, which is not equal to true.
                if (employeeList?.Any() != true)
                {
                    _addEmployeeCommand.Execute(request.People);
                }
                else
                {
                    foreach (Person p in request.People)
                    {
                        // If several cached employees share a StarterId, only the first is used.
                        var existing = employeeList.FirstOrDefault(es => es.StarterId == p.StarterId);

                        if (existing != null)
                        {
                            // This changes the Person objects held by the request, so the caller's
                            // list sees the copied Ids after the call.
                            p.Id = existing.Id;
                        }
                    }

                    _addEmployeeCommand.Execute(request.People);
                }

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // If Messages is null the error text is dropped, and only Succeeded shows the
                // failure.
                response.Messages?.Add(ex.Message);
            }
            return response;
        }
    }
}
