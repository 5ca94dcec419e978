/*
 * Extends the generic repository for CompanyDetails with a lookup by company identifier string.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Shared.Domain
{
    public interface ICompanyDetailsRepository : IRepository<CompanyDetails>
    {
        CompanyDetails Get(string companyId);
    }
}
