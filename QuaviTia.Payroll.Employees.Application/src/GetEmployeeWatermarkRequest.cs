/*
 * Empty MediatR request asking for the employee import watermarks.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeeWatermarkRequest : IRequest<GetEmployeeWatermarkResponse>
    {
    }
}
