/*
 * Returns every online-reports employee held by the repository as a list in a MediatR response,
 * with no filtering by anything in the request. A null request fails with a message. Otherwise the
 * repository result is materialised, and any exception raised while loading is caught and reported
 * as a failed response rather than thrown.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class GetOnlineReportsEmployeesHandler : IRequestHandler<GetOnlineReportsEmployeesRequest, GetOnlineReportsEmployeesResponse>
    {
        private readonly IOnlineReportsEmployeeRepository _onlineReportsEmployeesRepository;

        public GetOnlineReportsEmployeesHandler(IOnlineReportsEmployeeRepository onlineReportsEmployeesRepository)
        {
            _onlineReportsEmployeesRepository = onlineReportsEmployeesRepository;
        }

        public async Task<GetOnlineReportsEmployeesResponse> Handle(GetOnlineReportsEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetOnlineReportsEmployeesResponse();
            try
            {
                if (request == null)
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }
                var allEmployees = await _onlineReportsEmployeesRepository.GetAllAsync();
                // ToList materialises the sequence here, so a lazily evaluated repository query
                // runs inside the try and its errors reach the catch below.
                response.Employee = allEmployees.ToList();
                response.Succeeded = allEmployees is not null;
            }
            catch (System.Exception e)
            {
                response.Succeeded = false;
                response.Messages?.Add(e.Message);
            }

            return response;
        }
    }
}
