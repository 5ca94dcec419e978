/*
 * Empty MediatR request, answered by GetSTSCaptchaUrlHandler.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetSTSCaptchaUrlRequest : IRequest<GetSTSCaptchaUrlResponse>
  {
  }
}
