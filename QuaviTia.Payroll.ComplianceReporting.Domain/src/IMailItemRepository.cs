/*
 * Defines querying every stored mail item and a single add-or-update write.
 */
using System.Linq;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public interface IMailItemRepository
    {
        IQueryable<HmrcMailItem> GetAll();
        bool AddOrUpdate(HmrcMailItem mailItem);
    }
}
