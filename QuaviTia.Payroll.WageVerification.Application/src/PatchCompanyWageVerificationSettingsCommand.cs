/*
 * Pushes the company's locally stored consent status to the wage verification service. The
 * watermark repository is opened from the base class, and a company record is fetched or created
 * for the session's company. Only the Revoked and Given statuses are sent; any other status fails
 * with a message. A successful revoke also clears every stored employee period. The finally block
 * closes the repository on every path, including early returns and exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class PatchCompanyWageVerificationSettingsCommand : WatermarkUseCase, IBaseCommand
  {
    private readonly IWageVerificationService _service;
    private readonly IAnalyticsService _analyticsService;

    public PatchCompanyWageVerificationSettingsCommand(
      IWageVerificationWatermarkRepository repository,
      IWageVerificationService service,
      ISessionSettings settings,
      IAnalyticsService analyticsService)
    : base(settings, repository)
    {
      _service = service;
      _analyticsService = analyticsService;
    }

    public virtual async Task<IResult> Execute(string bearer)
    {
      try
      {
        // The repository is opened and the company is fetched or created before the bearer check,
        // so a missing bearer still reaches that step.
        var watermarkRepository = OpenWatermarkRepository();
        var details = watermarkRepository.GetOrCreateCompany(SessionSettings.CompanyId);

        if (string.IsNullOrEmpty(bearer))
        {
          return new Result
          {
            Succeeded = false,
            Messages = new List<string> {"No bearer token"}
          };           
        }

        var consentStatus = details.ConsentStatus;
        if (consentStatus == (short)WageVerificationConsentType.Revoked ||
            consentStatus == (short)WageVerificationConsentType.Given)
        {
          // The flag is true for Revoked and false for Given.
          var result = await _service.PatchWageVerificationStatus(bearer, details.Uuid,
            consentStatus == (short)WageVerificationConsentType.Revoked);

          if (!result.Succeeded)
          {
            // Null Messages becomes an empty array, so the tracked text is an empty string.
            _analyticsService.TrackCompanyWageVerificationErrors("PatchWageVerificationStatus", string.Join(",", result.Messages ?? new string[] {}));
          }
          else if (consentStatus == (short)WageVerificationConsentType.Revoked)
          {
            // Local periods are deleted only after the service has accepted the revocation.
            watermarkRepository.DeleteAllEmployeePeriods();
          }

          return result;
        }

        return new Result
        {
          Succeeded = false,
          Messages = new List<string> {"Incorrect consent status"}
        };
      }
      finally
      {
        CloseWatermarkRepository();
      }
    }
  }
}
