/*
 * Counts the employees that have cached updates and returns the number in a response. The count
 * call runs synchronously inside an async handler. On an exception, the message is added to
 * Messages if that list exists, and Succeeded keeps the value the new response started with.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Queries;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountUpdatedEmployeesHandler : IRequestHandler<CountUpdatedEmployeesRequest, CountUpdatedEmployeesResponse>
    {
        private readonly GetEmployeeUpdatesListQuery _getEmployeeUpdatesListQuery;

        public CountUpdatedEmployeesHandler(GetEmployeeUpdatesListQuery getEmployeeUpdatesListQuery)
        {
            _getEmployeeUpdatesListQuery = getEmployeeUpdatesListQuery;
        }

        public async Task<CountUpdatedEmployeesResponse> Handle(CountUpdatedEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new CountUpdatedEmployeesResponse();

            try
            {
                response.UpdatedEmployees = _getEmployeeUpdatesListQuery.CountEmployees();
                // This is set only after the count returns, so an exception skips it.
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
