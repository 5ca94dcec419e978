/*
 * Declares checks and inserts, by string id, for payslips and P60s held in the id cache. P60s can
 * only be added as a batch.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public interface IIdCacheOperations
    {
        bool IsPayslipInCache(string Id);

        void AddPayslipToCache(OnlinePayslip payslip);

        void AddPayslipsToCache(IEnumerable<OnlinePayslip> payslips);

        bool IsP60InCache(string Id);

        void AddP60sToCache(IEnumerable<OnlineP60> p60s);

        bool DoesP60CacheExist();
    }
}
