/*
 * Loads every online-reports employee from the repository into a list for a MediatR request. A
 * null request gets a failed response. Any exception from the repository or from copying the
 * results is caught, and its message is recorded on the response instead of being thrown.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetOnlineReportsEmployeesHandler : IRequestHandler<GetOnlineReportsEmployeesRequest, GetOnlineReportsEmployeesResponse>
    {
        private readonly IOnlineReportsEmployeeRepository _onlineReportsEmployeesRepository;

        public GetOnlineReportsEmployeesHandler( IOnlineReportsEmployeeRepository onlineReportsEmployeesRepository )
        {
            _onlineReportsEmployeesRepository = onlineReportsEmployeesRepository;
        }

        public async Task< GetOnlineReportsEmployeesResponse > Handle( GetOnlineReportsEmployeesRequest request, CancellationToken cancellationToken )
        {
            var response = new GetOnlineReportsEmployeesResponse();
            try
            {
                if (request == null )
                {
                    response.Succeeded = false;
                    // Messages?.Add records the text only when the new response already has a
                    // Messages list. Otherwise only Succeeded = false reaches the caller.
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                // Nothing from the request filters the query, so every employee the repository
                // holds is returned.
                var employeeInfoQueryable = await _onlineReportsEmployeesRepository.GetAllAsync();

                // ToList runs the query inside the try block, so errors raised while enumerating
                // are caught below.
                response.Employee = employeeInfoQueryable.ToList();
                response.Succeeded = employeeInfoQueryable != null;
            }
            catch (System.Exception e )
            {
                response.Succeeded = false;
                response.Messages?.Add(e.Message);
            }

            return response;
        }

    }
}
