using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The company's registration with the online service.
    /// </summary>
    public interface IStatusOperations
    {
        /// <summary>
        /// The sub domain of the company's first HR setting; no data while it has none.
        /// </summary>
        Task<IResult<string>> GetCompanyStatusAsync(string companyId, string authorisationToken);
    }
}
