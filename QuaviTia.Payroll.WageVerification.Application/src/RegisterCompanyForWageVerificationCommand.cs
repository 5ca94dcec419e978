/*
 * Registers the current company with the wage verification service, then enables the service for
 * it, reporting each failed remote step to analytics. The one-argument Execute takes the first
 * stored CompanyRegistration and delegates to the two-argument overload. That overload returns a
 * failure without any remote call when the bearer token is null or empty. Otherwise it calls
 * RegisterCompany, then AddWageVerificationService only if registration succeeded, then polls the
 * company's opt-in status and patches wage verification off when Item2 is false. The result
 * returned is that of the last register or add step; the polling and patch calls do not change it.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RegisterCompanyForWageVerificationCommand : IBaseCommand
    {
        private readonly ICompanyRegistrationRepository _repository;
        private readonly IWageVerificationService _service;
        private readonly ISessionSettings _sessionSettings;
        private readonly IAnalyticsService _analyticsService;
        
        public RegisterCompanyForWageVerificationCommand(ICompanyRegistrationRepository repository, IWageVerificationService service, ISessionSettings sessionSettings, IAnalyticsService analyticsService)
        {
            _repository = repository;
            _service = service;
            _sessionSettings = sessionSettings;
            _analyticsService = analyticsService;
        }

        public virtual async Task<IResult> Execute(string bearer)
        {
            var details = _repository.GetAll().FirstOrDefault();

            return await Execute(bearer, details);
        }

        public virtual async Task<IResult> Execute(string bearer, CompanyRegistration details)
        {
            IResult response;
            if (string.IsNullOrEmpty(bearer))
            {
                response = new Result
                {
                    Succeeded = false,
                    Messages = new List<string>
                    {
                        "No bearer token"
                    }
                };

                return response;
            }

            // The company Id is sent in "D" format (hyphenated, no braces); account and serial
            // numbers are null when the session has no AccountInfo.
            response = await _service.RegisterCompany(
                bearer,
                details.Id.ToString("D"),
                details.Name,
                details.AddressLine1,
                details.AddressLine2,
                details.AddressLine3,
                details.AddressLine4,
                details.AddressLine5,
                details.Country,
                details.Email,
                details.Telephone,
                details.Information,
                details.Postcode,
                details.Paye,
                _sessionSettings.AccountInfo?.AccountNumber,
                _sessionSettings.AccountInfo?.SerialNumber,
                details.SuppressEmails);

            if (!response.Succeeded)
            {
                _analyticsService.TrackCompanyWageVerificationErrors("RegisterCompany", string.Join(",", response.Messages));
            }

            if (response.Succeeded)
            {
                response = await _service.AddWageVerificationService
                (
                    bearer,
                    details.Id.ToString("D")
                );

                if (!response.Succeeded)
                {
                    _analyticsService.TrackCompanyWageVerificationErrors("AddWageVerificationService", string.Join(",", response.Messages));
                }
                else
                {
                    var optInStatus = await _service.GetCompanyOptInStatus(bearer, details.Id.ToString("D"));

                    // Polls until Data.Item1 is true, with at most four retries after the first
                    // call. The waits are 2^i seconds, so 2, 4, 8 and 16; a status that never
                    // turns true costs about 30 seconds before the check below.
                    for (var i = 1; !optInStatus.Data.Item1 && i < 5; i++)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(Math.Pow(2, i)));

                        optInStatus = await _service.GetCompanyOptInStatus(bearer, details.Id.ToString("D"));
                    }

                    // Uses the last polled answer even when Item1 never became true, and the patch
                    // result is neither checked nor tracked.
                    if (optInStatus.Data.Item2 == false)
                    {
                        await _service.PatchWageVerificationStatus(bearer, details.Id.ToString("D"), false);
                    }
                }
            }

            return response;
        }
    }
}
