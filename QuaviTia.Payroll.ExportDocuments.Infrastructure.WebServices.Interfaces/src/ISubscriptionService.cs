using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The payroll subscription the online service holds for the company.
    /// </summary>
    public interface ISubscriptionService
    {
        Task<IResult<SubscriptionDetailsDto>> GetCompanySubscriptionAsync(string companyId, string authorisationToken);

        Task<IResult> UpdateCompanySubscriptionAsync(string serial, string accountNumber, string companyId, string authorisationToken);
    }
}
