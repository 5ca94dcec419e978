using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Fetches the employee updates waiting on the online service.
    /// </summary>
    public class GetUpdateEmployeesFromServiceRequest : IRequest<GetUpdateEmployeesFromServiceResponse>
    {
        public GetUpdateEmployeesFromServiceRequest(string authenticationToken)
        {
            AuthenticationToken = authenticationToken;
        }

        public string AuthenticationToken { get; }
    }
}
