using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    /// <summary>
    /// The company's registration details with the online service, keyed by the company id.
    /// </summary>
    public interface ICompanyRegistrationDetailsRepository : IRepository<CompanyRegistrationDetails, int>, IReadRepository<CompanyRegistrationDetails, int>
    {
    }
}
