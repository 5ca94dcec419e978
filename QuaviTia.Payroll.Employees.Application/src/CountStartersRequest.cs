/*
 * Has no fields; the count depends only on the session and the licencing service.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using MediatR;

    public class CountStartersRequest : IRequest<CountStartersResponse>
    {
    }
}
