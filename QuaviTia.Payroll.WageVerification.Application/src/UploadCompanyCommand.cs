/*
 * Brings local wage verification consent in line with the service's view of the company and
 * uploads company details that have changed. Given a bearer token, it asks the service whether the
 * company exists and whether it is opted in. It then updates local consent and watermarks to
 * match, PATCHes company details when their hash has changed, and returns whether the caller
 * should go on to upload employee data. Private helpers build the result and apply the side
 * effects of revoking or resetting consent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadCompanyCommand : IBaseCommand
    {
        private readonly SetCompanyConsentCommand _setCompanyConsentCommand;
        private readonly CompanyHashChangedQuery _companyHashChangedQuery;
        private readonly PatchCompanyDetailsCommand _patchCompanyDetailsCommand;
        private readonly PostCompanyUploadCommand _postCompanyUploadCommand;
        private readonly DeleteAllPeriodWatermarksCommand _deleteAllPeriodWatermarksCommand;
        private readonly DeleteWatermarksCommand _deleteWatermarksCommand;
        private readonly IWageVerificationService _service;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILogger _logger;
        public UploadCompanyCommand(SetCompanyConsentCommand setCompanyConsentCommand, 
            CompanyHashChangedQuery companyHashChangedQuery, 
            PatchCompanyDetailsCommand patchCompanyDetailsCommand, 
            PostCompanyUploadCommand postCompanyUploadCommand, 
            DeleteAllPeriodWatermarksCommand deleteAllPeriodWatermarksCommand,
            DeleteWatermarksCommand deleteWatermarksCommand,
            IWageVerificationService service,
            IAnalyticsService analyticsService,
            ILogger<UploadCompanyCommand> logger = null
            )
        {
            _setCompanyConsentCommand = setCompanyConsentCommand;
            _companyHashChangedQuery = companyHashChangedQuery;
            _patchCompanyDetailsCommand = patchCompanyDetailsCommand;
            _postCompanyUploadCommand = postCompanyUploadCommand;
            _deleteAllPeriodWatermarksCommand = deleteAllPeriodWatermarksCommand;
            _deleteWatermarksCommand = deleteWatermarksCommand;
            _service = service;
            _analyticsService = analyticsService;
            // The logger parameter is optional, and a null logger becomes NullLogger.Instance.
            _logger = (ILogger)logger ?? NullLogger.Instance;
        }

        /// <summary>
        /// Succeeded reports whether the service status could be read, and Data (proceed) tells the
        /// caller whether to upload employees and periods.
        /// </summary>
        public virtual async Task<IResult<bool>> Execute(CompanyRegistration companyDetails, WageVerificationConsentType? consentStatus, string bearer)
        {
            _logger.LogInformation("UploadCompanyCommand - start");            

            // This check runs before companyDetails is touched, so a missing token returns a
            // failure with proceed false and no service call.
            if (string.IsNullOrEmpty(bearer))            
                return NoBearerTokenResult();
            

            var companyId = companyDetails.Id.ToString("D");
            var serviceOptInResult = await _service.GetCompanyOptInStatus(bearer, companyId);

            if (serviceOptInResult.Succeeded)
            {
                // The first value says whether the service knows the company, and the second is
                // its opt-in flag, which may be null.
                var (serviceCompanyExists, serviceOptedIn) = serviceOptInResult.Data;
                _logger.LogInformation(
                    "serviceOptInResult. CompanyExists={CompanyExists} OptedIn={OptedIn}",
                    serviceCompanyExists,
                    serviceOptedIn);

                if (serviceCompanyExists)
                {
                    // The branches below bring local consent in line with the service. True
                    // restores consent if it was Revoked, false revokes it unless it is already
                    // Revoked (in which case nothing changes), and null resets it.
                    if (serviceOptedIn == true)
                    {
                        // Company exists, OptedIn; persist local opt-in if upload was blocked.
                        if (consentStatus == WageVerificationConsentType.Revoked)
                        {
                            // Example: local consent is Revoked and the service reports the
                            // company as opted in, so local consent becomes HasConsent and the
                            // result has proceed true.
                            _setCompanyConsentCommand.Execute(Convert.ToInt16(WageVerificationConsentType.HasConsent));
                        }

                        // Details are sent only when the company hash differs. The post-upload
                        // step runs only after a successful PATCH, and a failed PATCH does not
                        // change this method's result.
                        if (_companyHashChangedQuery.Execute(companyDetails))
                        {
                            _logger.LogInformation("Company hash changed, invoking PATCH company");

                            var result = await _patchCompanyDetailsCommand.Execute(bearer, companyDetails);
                            if (result.Succeeded)
                            {
                                _postCompanyUploadCommand.Execute(companyDetails);
                            }
                        }
                    }
                    else if (serviceOptedIn == false && consentStatus != WageVerificationConsentType.Revoked)
                    {
                        // Service says NOT OptedIn but upload not blocked.
                        RevokeConsent();
                    }
                    else if (serviceOptedIn == null)
                    {
                        // An existing company with a null opt-in gets its local consent reset to
                        // NotSet, and its watermarks are deleted.
                        ResetConsent();
                    }                    
                }
                else
                {
                    // Service says company does not exist
                    ResetConsent();
                }
                // Proceed depends only on whether the opt-in value is non-null, not on whether it
                // is true or whether the company exists. True or false both let the caller
                // continue, and null stops it.
                return CreateResult(true, serviceOptedIn.HasValue);
            }

            // When the service status cannot be read, local consent is left unchanged and the
            // caller gets succeeded false and proceed false. With a non-empty token, the caller
            // tracks that as CompanyStatusUnavailable.
            _logger.LogWarning("Unable to get service status");
            return CreateResult(false, false);
        }

        /// <summary>
        /// Messages is set to an empty list, so the caller's AddRange always has a list to read.
        /// </summary>
        private IResult<bool> CreateResult(bool succeeded, bool proceed)
        {
            _logger.LogInformation(
                "UploadCompanyCommand. Succeeded={Succeeded} Proceed={Proceed}",
                succeeded,
                proceed);

            return new Result<bool>
            {
                Succeeded = succeeded,
                Data = proceed,
                Messages = new List<string>()
            };
        }

        /// <summary>
        /// Unlike CreateResult, this result carries a message and writes no log line.
        /// </summary>
        private static IResult<bool> NoBearerTokenResult()
        {
            return new Result<bool>
            {
                Succeeded = false,
                Messages = new List<string> { "No bearer token" },
                Data = false
            };
        }

        /// <summary>
        /// Revoking stores Revoked locally and then deletes all period watermarks.
        /// </summary>
        private void RevokeConsent()
        {
            _analyticsService.TrackEvent(
                "WV_Consent",
                "AutoSync",
                "Revoked");

            // The enum value is passed as a 16-bit integer through Convert.ToInt16.
            _setCompanyConsentCommand.Execute(Convert.ToInt16(WageVerificationConsentType.Revoked));
            _deleteAllPeriodWatermarksCommand.Execute();
        }

        /// <summary>
        /// Resetting stores NotSet and deletes watermarks through DeleteWatermarksCommand, which is
        /// a different command from the one revoking uses.
        /// </summary>
        private void ResetConsent()
        {
            _analyticsService.TrackEvent(
                "WV_Consent",
                "AutoSync",
                "NotSet");

            _setCompanyConsentCommand.Execute(Convert.ToInt16(WageVerificationConsentType.NotSet));
            _deleteWatermarksCommand.Execute();
        }
    }
}
