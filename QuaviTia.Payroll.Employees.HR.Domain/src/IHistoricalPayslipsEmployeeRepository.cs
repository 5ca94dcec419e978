/*
 * Storage contract for historical payslip employee details keyed by int, queried asynchronously
 * for a range between two dates.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IHistoricalPayslipsEmployeeRepository : IRepository<HistoricalPayslipsEmployeeDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsEmployeeDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate);
    }
}
