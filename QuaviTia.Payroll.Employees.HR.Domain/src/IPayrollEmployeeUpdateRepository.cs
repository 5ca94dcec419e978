/*
 * Declares one asynchronous update of an UpdateablePerson, yielding an integer result.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System.Threading.Tasks;

    public interface IPayrollEmployeeUpdateRepository
    {
        Task<int> UpdateAsync(UpdateablePerson entity);
    }
}
