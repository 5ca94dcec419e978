/*
 * Storage contract for historical payslip summary details keyed by int, returning a query limited
 * to the given employee references and a date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IHistoricalPayslipsSummaryRepository : IRepository<HistoricalPayslipsSummaryDetails, int>
    {
        Task<IQueryable<HistoricalPayslipsSummaryDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate);
    }
}
