using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Get People request
    /// </summary>
    public class GetPeopleRequest : IRequest<GetPeopleResponse>
    {
    }
}
