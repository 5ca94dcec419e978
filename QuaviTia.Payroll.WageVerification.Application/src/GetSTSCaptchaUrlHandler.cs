/*
 * Answers a MediatR request for a captcha URL by sending the account and serial numbers from the
 * session settings as licence data to the auth service. The returned Uri goes into Data and marks
 * success, while a null Uri marks failure.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Sage.AuthService.Client.Library.Common;
using Sage.AuthService.Client.Library.Common.Models;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetSTSCaptchaUrlHandler : AuthServiceUseCase, IRequestHandler<GetSTSCaptchaUrlRequest, GetSTSCaptchaUrlResponse>
  {

    private readonly ISessionSettings _settings;

    public GetSTSCaptchaUrlHandler(ApiWrapperFactory authService, ISessionSettings settings)
      : base(authService)
    {
      _settings = settings;
    }

    public async Task<GetSTSCaptchaUrlResponse> Handle(GetSTSCaptchaUrlRequest request, CancellationToken cancellationToken)
    {
      // clientData is sent as an empty dictionary, and only licenceData carries values.
      var p = new ProductDetails { clientData = new System.Collections.Generic.Dictionary<string, string>() };
      p.licenceData = new System.Collections.Generic.Dictionary<string, string>();
      p.licenceData.Add("accountNumber", _settings.AccountInfo.AccountNumber);
      p.licenceData.Add("serialNumber", _settings.AccountInfo.SerialNumber);

      var response = new GetSTSCaptchaUrlResponse();
			
      // _api is inherited from AuthServiceUseCase, which is built from the factory passed to the
      // base constructor.
      var url = _api.GetCaptchaUri(p);
			
      if (url != null)
      {
        response.Data = url;
        response.Succeeded = true;
      }
      else
      {
				// A null Uri leaves Data null and adds no message.
				response.Succeeded = false;
      }

      return response;
    }
  }
}
