/*
 * Parameterless MediatR request, answered by GetWatermarkCompanyHandler with the company.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetWatermarkCompanyRequest : IRequest<GetWatermarkCompanyResponse>
  {
    public GetWatermarkCompanyRequest()
    {
    }
  }
}
