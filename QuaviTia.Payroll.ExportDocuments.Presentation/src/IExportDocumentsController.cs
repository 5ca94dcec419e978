using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Presentation
{
    /// <summary>
    /// Controller to handle the export documents requests.
    /// </summary>
    public interface IExportDocumentsController : IBaseController
    {

        /// <summary>
        /// Async Request for register company
        /// </summary>
        /// <param name="registerCompanyDto">The company registration details.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        /// <returns>The result of the registration.</returns>
        Task<IResult> StartCompanyRegistrationAsync(CompanyRegistrationDTO registerCompanyDto, string authenticationToken);

        /// <summary>
        /// Async Request for getting the status of HRSetup
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        /// <returns>Returns the current HRSetupStatus</returns>
        Task<IResult<HRSetupStatus>> GetCompanyRegistrationStatusAsync(string authenticationToken);

        /// <summary>
        /// Get the settings related to the register company
        /// </summary>
        /// <returns>Current RegisterCompanySettings</returns>
        Task<IResult<CompanyRegistrationSettingsDTO>> GetCompanyRegistrationSettingsAsync();

        /// <summary>
        /// Async Request for set the settings related to the register company
        /// </summary>
        /// <param name="companyRegistrationSettingsDTO">The company registration settings.</param>
        Task<IResult> SetCompanyRegistrationSettingsAsync(CompanyRegistrationSettingsDTO companyRegistrationSettingsDTO);

        /// <summary>
        /// Gets the payslip settings.
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult<PayslipSettingsDTO>> GetPayslipSettingsAsync(string authenticationToken);

        /// <summary>
        /// Sets the payslip settings.
        /// </summary>
        /// <param name="payslipSettingsDTO">The payslip settings.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult> SetPayslipSettingsAsync(PayslipSettingsDTO payslipSettingsDTO, string authenticationToken);

        /// <summary>
        /// Get all Employees and selected access rights for users in the configuration.
        /// </summary>
        /// <param name="type">Requested type of users to receive users by the type is either USER or ROLE</param>
        /// <param name="userIds">The Ids of the user(roles) in the configuration</param>
        /// <param name="accessRightTypes">List of request access rights for which to get employees</param>
        Task<IResult<ICollection<UserAccessRightsDTO>>> GetUserAccessRightsAsync(UserType type, IList<Int16> userIds, IList<AccessRightsType> accessRightTypes);

        /// <summary>
        /// Apply access rights to users(employees) in the configuration
        /// </summary>
        /// <param name="applyAccessRightsDTO">Collection of applyAccessRights DTO specifying the type of access rights to add or remove for selected employees</param>
        Task<IResult> SetUserAccessRightsAsync(ICollection<ApplyAccessRightsDTO> applyAccessRightsDTO);

        /// <summary>
        /// Gets the hr users.
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult<ICollection<HRUserDTO>>> GetHRUsersAsync(string authenticationToken);

        /// <summary>
        /// Creates the hr users.
        /// </summary>
        /// <param name="hrUserDTOs">The hr users.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult<ICollection<string>>> CreateHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken);

        /// <summary>
        /// Deletes the hr users.
        /// </summary>
        /// <param name="hrUserDTOs">The hr users.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult<ICollection<HRUserDTO>>> DeleteHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken);

        /// <summary>
        /// Gets the employees to manage for online documents.
        /// </summary>
        Task<IResult<ICollection<EmployeeToManageForOnlineDocumentsDTO>>> GetEmployeesToManageForOnlineDocumentsAsync();

        /// <summary>
        /// Sets the employees to manage for online documents.
        /// </summary>
        /// <param name="employeeDtos">The employees.</param>
        Task<IResult> SetEmployeesToManageForOnlineDocumentsAsync(IEnumerable<EmployeeToManageForOnlineDocumentsDTO> employeeDtos);

        /// <summary>
        /// Gets the payslip summaries based on the specified employee references.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        Task<IResult<ICollection<PayslipsSummaryDTO>>> GetPayslipsSummariesAsync(IReadOnlyCollection<Int32> employeeReferences);

        /// <summary>
        /// Get the URL for the HR Employer portal for this company.
        /// </summary>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult<string>> GetHREmployerPortalURLAsync(string authenticationToken);

        /// <summary>
        /// Uploads the employee data.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        /// <param name="suppressEmails">If set to <c>true</c> [suppress emails].</param>
        /// <param name="suppressNotifications">If set to <c>true</c> [suppress notifications].</param>
        Task<IResult> UploadEmployeeDataAsync(IReadOnlyCollection<Int32> employeeReferences, string authenticationToken, Boolean suppressEmails, Boolean suppressNotifications);

        /// <summary>
        /// Uploads the payslips.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <param name="publishWhen">When the publish.</param>
        /// <param name="publishDate">The publish date.</param>
        /// <param name="authenticationToken">The token.</param>
        /// <param name="suppressEmails">If set to <c>true</c> [suppress emails].</param>
        /// <param name="suppressNotifications">If set to <c>true</c> [suppress notifications].</param>
        Task<IResult<OnlinePayslips>> UploadPayslipsAsync(IReadOnlyCollection<Int32> employeeReferences, ExportDocumentPublishStatus publishWhen, DateTime publishDate, string authenticationToken, Boolean suppressEmails, Boolean suppressNotifications);

        /// <summary>
        /// Gets the p60 summaries based on the specified employee references and tax year.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <param name="startOfTaxYear">The year for the tax year, the year tax month 1 started eg. 2020 === 2020/21 tax year</param>
        Task<IResult<ICollection<P60SummaryDTO>>> GetP60SummariesAsync(IReadOnlyCollection<Int32> employeeReferences, Int32 startOfTaxYear);

        /// <summary>
        /// Uploads the p60.
        /// </summary>
        /// <param name="employeeReferences">The employee references.</param>
        /// <param name="endOfTaxYear">The year identifying the tax year.</param>
        /// <param name="publishWhen">When the publish.</param>
        /// <param name="publishDate">The publish date.</param>
        /// <param name="authenticationToken">The token.</param>
        /// <param name="suppressEmails">If set to <c>true</c> [suppress emails].</param>
        /// <param name="suppressNotifications">If set to <c>true</c> [suppress notifications].</param>
        Task<IResult<OnlineP60s>> UploadP60sAsync(IReadOnlyCollection<Int32> employeeReferences, Int32 endOfTaxYear, ExportDocumentPublishStatus publishWhen, DateTime? publishDate, string authenticationToken, Boolean suppressEmails, Boolean suppressNotifications);

        /// <summary>
        /// Updates the company information on HR Web Service.
        /// </summary>
        /// <param name="bearerToken">The bearer token.</param>
        Task<IResult> UpdateCompanyInformationOnWebServiceAsync(string bearerToken);

        /// <summary>
        /// Gets the historical payslips employees.
        /// </summary>
        /// <param name="dateFrom">The start of the date range.</param>
        /// <param name="dateTo">The end of the date range.</param>
        /// <param name="processDate">The process date.</param>
        /// <returns>A result containing a collection of HistoricalPayslipsEmployee DTOs.</returns>
        Task<IResult<ICollection<HistoricalPayslipsEmployeeDTO>>> GetHistoricalPayslipsEmployeesAsync(DateTime dateFrom, DateTime dateTo, DateTime? processDate);

        /// <summary>
        /// Gets payslip summaries for the given employee references within the dateFrom to dateTo
        /// range. It takes the same range as GetHistoricalPayslipsEmployeesAsync but has no process
        /// date, so employees chosen from that list can be passed straight back here with the same
        /// two dates. There is no authentication token, which matches the other summary calls
        /// (GetPayslipsSummariesAsync, GetP60SummariesAsync); only the upload and portal calls take
        /// one.
        /// </summary>
        Task<IResult<ICollection<HistoricalPayslipsSummaryDTO>>> GetHistoricalPayslipsSummariesAsync(IReadOnlyCollection<Int32> employeeReferences, DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// Uploads the historical payslips for the given employee references within the dateFrom to
        /// dateTo range. It returns OnlinePayslips, the same result type as UploadPayslipsAsync, so
        /// callers can handle current and historical uploads alike. Unlike UploadPayslipsAsync it
        /// takes no publishWhen or publishDate, so a caller cannot choose the publish timing for
        /// historical payslips through this call. The suppress flags are passed the same way as for
        /// the other uploads.
        /// </summary>
        Task<IResult<OnlinePayslips>> UploadHistoricalPayslipsAsync(IReadOnlyCollection<Int32> employeeReferences, DateTime dateFrom, DateTime dateTo, string authenticationToken, Boolean suppressEmails, Boolean suppressNotifications);

        /// <summary>
        /// Deletes the service employments.
        /// </summary>
        /// <param name="employeeReferences">The Employee Reference</param>
        /// <param name="authenticationToken">The authentication token.</param>
        Task<IResult> DeleteServiceEmploymentsAsync(IReadOnlyCollection<int> employeeReferences, string authenticationToken);
    }
}
