/*
 * Contract for exporting payroll documents and employee data to an online HR service. It covers
 * company registration and its settings, HR users and their access rights, and choosing employees
 * for online documents. It also covers uploading payslips, historical payslips, P60s and employee
 * data, and deleting service employments. Each operation returns an IResult, typed where it
 * carries data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IExportDocumentsController : IBaseController
{
    /// <summary>
    /// The progress callback receives a tuple of completed percentage, uploaded file size and a
    /// status message during registration.
    /// </summary>
    Task<IResult> StartCompanyRegistrationAsync(CompanyRegistrationDTO registerCompanyDto,
        string authenticationToken, IProgress<(double percentage, double filesizeUploaded, string message)> progress);
    Task<IResult<CompanyRegistrationSettingsDTO>> GetCompanyRegistrationSettingsAsync();
    Task<IResult> SetCompanyRegistrationSettingsAsync(CompanyRegistrationSettingsDTO companyRegistrationSettingsDTO);
    Task<IResult<ICollection<UserAccessRightsDTO>>> GetUserAccessRightsAsync(UserType type, IList<short> userIds,
        IList<AccessRightsType> accessRightTypes);

    Task<IResult> SetUserAccessRightsAsync(ICollection<ApplyAccessRightsDTO> applyAccessRightsDTO);
    Task<IResult<ICollection<HRUserDTO>>> GetHRUsersAsync(string authenticationToken);
    Task<IResult<ICollection<string>>> CreateHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken);
    Task<IResult<ICollection<HRUserDTO>>> DeleteHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken);
    Task<IResult<ICollection<EmployeeToManageForOnlineDocumentsDTO>>> GetEmployeesToManageForOnlineDocumentsAsync();
    Task<IResult> SetEmployeesToManageForOnlineDocumentsAsync(IEnumerable<EmployeeToManageForOnlineDocumentsDTO> employeeDtos);
    Task<IResult<ICollection<PayslipsSummaryDTO>>> GetPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences);

    Task<IResult<string>> GetHREmployerPortalURLAsync(string authenticationToken);

    Task<IResult> UploadEmployeeDataAsync(IReadOnlyCollection<int> employeeReferences,
        string authenticationToken, bool suppressEmails, bool suppressNotifications);

    /// <summary>
    /// Publish status and date, the two suppression flags and a report layout path travel with the
    /// employee references; the result carries a list of OnlinePayslip.
    /// </summary>
    Task<IResult<IList<OnlinePayslip>>> UploadPayslipsAsync(IReadOnlyCollection<int> employeeReferences,
        ExportDocumentPublishStatus publishWhen, DateTime publishDate,
        string authenticationToken, bool suppressEmails, bool suppressNotifications
        , string reportLayoutPath);

    /// <summary>
    /// Keyed by the start of the tax year, whereas UploadP60sAsync takes the end of the tax year,
    /// so the two year arguments are not interchangeable.
    /// </summary>
    Task<IResult<ICollection<P60SummaryDTO>>> GetP60SummariesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear);

    /// <summary>
    /// Unlike the payslip uploads, publishDate is nullable here, and there is no flag for
    /// suppressing emails.
    /// </summary>
    Task<IResult<IList<OnlineP60>>> UploadP60sAsync(
        IReadOnlyCollection<int> employeeReferences, int endOfTaxYear, ExportDocumentPublishStatus publishWhen, DateTime? publishDate,
        string authenticationToken, bool suppressNotifications);

    Task<IResult> UpdateCompanyInformationOnWebServiceAsync(string bearerToken);
    /// <summary>
    /// processDate is optional; the summaries and upload below take only the employee references
    /// and the date range.
    /// </summary>
    Task<IResult<ICollection<HistoricalPayslipsEmployeeDTO>>> GetHistoricalPayslipsEmployeesAsync(DateTime dateFrom, DateTime dateTo, DateTime? processDate);

    Task<IResult<ICollection<HistoricalPayslipsSummaryDTO>>> GetHistoricalPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences, DateTime dateFrom, DateTime dateTo);
    Task<IResult<IList<OnlinePayslip>>> UploadHistoricalPayslipsAsync(IReadOnlyCollection<int> employeeReferences, DateTime dateFrom, DateTime dateTo,
        string authenticationToken, bool suppressEmails, bool suppressNotifications
        , string reportLayoutPath);

    Task<IResult> DeleteServiceEmploymentsAsync(IReadOnlyCollection<int> employeeReferences,
        string authenticationToken);
    Task<IResult<PayslipReportLayoutsDTO>> GetPayslipReportsAsync(bool historical);
}
