/*
 * Sends the company registration details to the wage verification service as a patch. The overload
 * that takes explicit details validates its input and makes the service call. Failures are tracked
 * in analytics, and the details are echoed back as Data. The bearer-only overload loads the first
 * stored registration and delegates to the other overload.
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
  public class PatchCompanyDetailsCommand : IBaseCommand
  {
    private readonly ICompanyRegistrationRepository _repository;
    private readonly IWageVerificationService _service;
    private readonly IAnalyticsService _analyticsService;

    public PatchCompanyDetailsCommand(ICompanyRegistrationRepository repository, IWageVerificationService service,
      IAnalyticsService analyticsService)
    {
      _repository = repository;
      _service = service;
      _analyticsService = analyticsService;
    }

    public virtual async Task<IResult> Execute(string bearer, CompanyRegistration details)
    {
      // Details are checked first, so when both inputs are missing the message is "No company
      // details".
      if (details == null || string.IsNullOrEmpty(bearer))
      {
        return new Result<CompanyRegistration>
        {
          Succeeded = false,
          Messages = new List<string> {details == null ? "No company details" : "No bearer token"},
          Data = details
        };
      }

      // The Id is sent in "D" format, which is 32 hex digits split by hyphens.
      var result = await _service.PatchCompanyDetails(bearer,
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
        details.Paye);

      if (!result.Succeeded)
      {
        _analyticsService.TrackCompanyWageVerificationErrors("PatchCompanyDetails", string.Join(",", result.Messages));
      }

      // The result is built from the service result, and the submitted details are attached
      // whatever the outcome.
      return new Result<CompanyRegistration>(result)
      {
        Data = details
      };
    }

    public virtual async Task<IResult<CompanyRegistration>> Execute(string bearer)
    {
      // With no stored registration, details is null and the other overload returns "No company
      // details".
      var details = _repository.GetAll().FirstOrDefault();

      // The untyped result is re-wrapped so the caller gets a typed result with the same details.
      var result = new Result<CompanyRegistration>(await Execute(bearer, details))
      {
        Data = details
      };

      return result;
    }
  }
}
