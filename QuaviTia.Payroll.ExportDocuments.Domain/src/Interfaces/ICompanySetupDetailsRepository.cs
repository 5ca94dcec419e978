using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    /// <summary>
    /// Which online services the company is set up for, keyed by the company id.
    /// </summary>
    public interface ICompanySetupDetailsRepository : IRepository<CompanySetupDetails, int>, IReadRepository<CompanySetupDetails, int>
    {
    }
}
