/*
 * Declares operations on a company's employments in the documents service. They read all
 * employments, insert or update them in batches, add or remove services on one employment, remove
 * it, and check whether it exists. Every call takes a token and the company id as a string.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public interface IExportDocumentsEmployeeOperations
    {
        Task<IResult<IReadOnlyCollection<EmploymentDto>>> GetAllEmploymentsAsync(string token, string companyId);

        Task<IResult<EmploymentsResultDto>> InsertEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId);
        Task<IResult<EmploymentsResultDto>> UpdateEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId);

        Task<IResult> InsertEmploymentServiceAsync(EmploymentDto employment,
            ServiceType serviceType, string token, string companyId, bool suppressEmails);

        /// <summary>
        /// The single and collection add-service calls both carry suppressEmails, while the remove
        /// calls do not.
        /// </summary>
        Task<IResult> InsertEmploymentServicesAsync(EmploymentDto employment,
            IReadOnlyCollection<ServiceType> serviceType, string token, string companyId, bool suppressEmails);

        Task<IResult> RemoveEmploymentServiceAsync(EmploymentDto employment,
            ServiceType service, string token, string companyId);

        Task<IResult> RemoveEmploymentAsync(EmploymentDto employment, string token, string companyId);

        /// <summary>
        /// Existence comes back as the bool value inside the IResult, kept apart from the call's
        /// own success.
        /// </summary>
        Task<IResult<bool>> DoesEmploymentExistAsync(EmploymentDto employment, string token, string companyId);
    }
}
