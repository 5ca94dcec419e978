using System.Collections.Generic;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// Remembers which payslips and P60s were uploaded, so that the next upload of one updates it
    /// instead of inserting it again.
    /// </summary>
    public interface IIdCacheOperations
    {
        bool IsPayslipInCache(string Id);

        void AddPayslipToCache(OnlinePayslip payslip);

        void AddPayslipsToCache(IEnumerable<OnlinePayslip> payslips);

        bool IsP60InCache(string Id);

        void AddP60sToCache(IEnumerable<OnlineP60> p60s);

        /// <summary>
        /// Tells a P60 cache that was never made from one that is empty.
        /// </summary>
        bool DoesP60CacheExist();
    }
}
