using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Counts the employees with updates in the import cache.
    /// </summary>
    public class CountUpdatedEmployeesRequest : IRequest<CountUpdatedEmployeesResponse>
    {
    }
}
