/*
 * Declares the consent and reminder enums for wage verification. It also declares the controller
 * contract the screens call for consent, access checks, payload reads, company registration,
 * employee updates, uploads and status patching.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    /// <summary>
    /// Stored as a short. Values 0 to 4 are the distinct statuses. None and All are extra names for
    /// 0 and 1, so None == NotSet and parsing "All" yields Given. The aliases carry no Description
    /// attribute, and ToString on 0 or 1 may return either name.
    /// </summary>
    public enum WageVerificationConsentType : short
    {
        [System.ComponentModel.Description("Consent not set")]
        NotSet = 0,

        [System.ComponentModel.Description("Consent given")]
        Given = 1,

        [System.ComponentModel.Description("Consent not given")]
        NotGiven = 2,

        [System.ComponentModel.Description("Consent previously given then removed")]
        Revoked = 3,

        [System.ComponentModel.Description("Consent previously given but reset by payroll")]
        Reset = 4,

        // The names the screens and the host give the same statuses.
        None = NotSet,
        All = Given
    }

    /// <summary>
    /// No explicit values, so NextTime, NextWeek and NextMonth are 0, 1 and 2.
    /// </summary>
    public enum WageVerificationReminder
    {
        [System.ComponentModel.Description("Next time")]
        NextTime,
        [System.ComponentModel.Description("Next week")]
        NextWeek,
        [System.ComponentModel.Description("Next month")]
        NextMonth
    }

    public interface IWageVerificationController : IBaseController
    {
        IResult<bool> RequiresConsent();

        IResult<WageVerificationConsentType> GetConsentStatus();
        
        IResult<bool> HasAccessRights();

        IResult<bool> SetConsentStatus(WageVerificationConsentType consentType);

        Task<IResult> RevokeConsentStatusAsync();

        IResult<bool> SynchroniseConsentData();

        /// <summary>
        /// Returns void, so the caller gets no result to check, unlike the other members.
        /// </summary>
        void UpdateWageVerificationReminder(WageVerificationReminder reminderType);

        IResult<IList<WageVerificationEmployeePayloadDTO>> GetWageVerificationPayload(IList<int> employeeReferences, DateTime start, DateTime end);

        Task<IResult> RegisterCompanyForWageVerificationAsync();

        Task<IResult> UpdateWageVerificationEmployeesAsync();

        Task<IResult> UploadAllDataAsync(DateTime processDate);
        
        IResult InvokeUploadTool(DateTime processDate);
        
        Task<IResult> PatchWageVerificationStatusAsync(string token);
    }
}
