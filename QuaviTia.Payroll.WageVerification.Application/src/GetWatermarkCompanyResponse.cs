/*
 * Response carrying the watermark company record that the handler's query read.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetWatermarkCompanyResponse : BaseResponse
  {
    public WatermarkCompany Data { get; set; }
  }
}
