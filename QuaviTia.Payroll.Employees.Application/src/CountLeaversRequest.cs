/*
 * An empty MediatR request with no inputs, answered by CountLeaversResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountLeaversRequest : IRequest<CountLeaversResponse>
    {
    }
}
