using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The employments of the company on the online service and the services each is registered
    /// for.
    /// </summary>
    public interface IExportDocumentsEmployeeOperations
    {
        Task<IResult<IReadOnlyCollection<EmploymentDto>>> GetAllEmploymentsAsync(string token, string companyId);

        /// <summary>
        /// Creates the employments; those the service already has come back as conflicts.
        /// </summary>
        Task<IResult<EmploymentsResultDto>> InsertEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId);

        /// <summary>
        /// Updates the employments; those the service does not have come back as not found.
        /// </summary>
        Task<IResult<EmploymentsResultDto>> UpdateEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId);

        Task<IResult> InsertEmploymentServiceAsync(EmploymentDto employment, ServiceType serviceType, string token, string companyId, bool suppressEmails);

        Task<IResult> InsertEmploymentServicesAsync(EmploymentDto employment, IReadOnlyCollection<ServiceType> serviceTypes, string token, string companyId, bool suppressEmails);

        Task<IResult> RemoveEmploymentServiceAsync(EmploymentDto employment, ServiceType service, string token, string companyId);

        Task<IResult> RemoveEmploymentAsync(EmploymentDto employment, string token, string companyId);

        Task<IResult<bool>> DoesEmploymentExistAsync(EmploymentDto employment, string token, string companyId);
    }
}
