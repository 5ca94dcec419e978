using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The company's online-services setup, read from and written to the company details row.
    /// </summary>
    public interface ICompanySetupDetailsRepository : IRepository<CompanySetupDetails, int>
    {
    }
}
