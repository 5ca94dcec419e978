using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The company's registration details (name, address, contact and tax references, HR setup
    /// status), one row keyed by the company details id.
    /// </summary>
    public interface ICompanyRegistrationDetailsRepository : IRepository<CompanyRegistrationDetails, int>
    {
    }
}
