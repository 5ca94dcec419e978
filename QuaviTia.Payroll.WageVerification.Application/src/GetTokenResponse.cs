/*
 * Token response: empty string when no token was fetched.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetTokenResponse : BaseResponse
  {
    public string Data { get; set; }
  }
}
