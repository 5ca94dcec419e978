using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The online documents service as the export documents handlers use it: the company, its
    /// services and HR users, and through the inherited groups its payslips, P60s, subscription
    /// and tax years.
    /// </summary>
    public interface IExportDocumentsOperations : IStatusOperations, IEssPayslipOperations, IEssP60Operations, ISubscriptionService, IEssTaxYearsOperations
    {
        /// <summary>
        /// Registers the company; one that is already registered counts as registered.
        /// </summary>
        Task<IResult> RegisterCompanyAsync(RegisterCompanyDto companyToRegister, string authorisationToken);

        Task<IResult> RegisterCompanyServiceAsync(string companyId, string authorisationToken, ICollection<CompanyServicesEnum> companyServices, bool suppressEmails);

        Task<IResult<ServiceGroups>> GetServiceGroupsAsync(string companyId, string authorisationToken);

        Task<IResult<List<HRUser>>> GetHRUsersAsync(string companyId, string authorisationToken);

        /// <summary>
        /// Creates the person and returns its id.
        /// </summary>
        Task<IResult<string>> CreateHRUserAsync(string companyId, string authorisationToken, string emailAddress);

        Task<IResult> DeleteHRUserAsync(string companyId, string authorisationToken, string personId);

        Task<IResult> CreateHRAssociationAsync(string companyId, string authorisationToken, string groupId, string personId, bool suppressEmail);

        Task<IResult> DeleteHRAssociationAsync(string companyId, string authorisationToken, string groupId, string personId);

        Task<IResult<CompanyServiceDetailsDto>> GetCompanyDetailsAsync(string companyId, string authorisationToken);

        Task<IResult> UpdateCompanyDetailsAsync(CompanyServiceDetailsDto companyServiceDetails, string authorisationToken);
    }
}
