/*
 * Captcha Uri response; Data stays null when no Uri is returned.
 */
using System;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetSTSCaptchaUrlResponse : BaseResponse
  {
    public Uri Data { get; set; }
  }
}
