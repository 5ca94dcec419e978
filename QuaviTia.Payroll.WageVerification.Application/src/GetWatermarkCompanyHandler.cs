/*
 * Runs GetWatermarkCompanyQuery and wraps its record in a response.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetWatermarkCompanyHandler : IRequestHandler<GetWatermarkCompanyRequest, GetWatermarkCompanyResponse>
  {
    private readonly GetWatermarkCompanyQuery _watermarkCompanyQuery;

    public GetWatermarkCompanyHandler(GetWatermarkCompanyQuery watermarkCompanyQuery)
    {
      _watermarkCompanyQuery = watermarkCompanyQuery;
    }

    public async Task<GetWatermarkCompanyResponse> Handle(GetWatermarkCompanyRequest request, CancellationToken cancellationToken)
    {
      var watermarkCompany = _watermarkCompanyQuery.Execute();
      // Succeeded is set true whatever the query returns, including null; only an exception from
      // the query escapes.
      return new GetWatermarkCompanyResponse { Succeeded = true, Data = watermarkCompany };
    }
  }
}
