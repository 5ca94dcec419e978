/*
 * Returns an auth service token unless the settings file sets the wage verification bypass, or the
 * session database is the demo file. In either of those cases Data is an empty string and
 * Succeeded is false, and the token query is never run.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetTokenHandler : IRequestHandler<GetTokenRequest, GetTokenResponse>
  {
    private readonly GetAuthServiceTokenQuery _authServiceTokenQuery;
    private readonly ISessionSettings _settings;

    public GetTokenHandler(ISessionSettings settings, GetAuthServiceTokenQuery authServiceTokenQuery)
    {
      _settings = settings;
      _authServiceTokenQuery = authServiceTokenQuery;
    }

    public async Task<GetTokenResponse> Handle(GetTokenRequest request, CancellationToken cancellationToken)
    {
      var response = new GetTokenResponse();

      if (!PayrollSettings.FromFile().WageVerification.Bypass &&
          !IsDemoData(_settings.DatabasePath))
      {
        response.Data = _authServiceTokenQuery.Execute();
        response.Succeeded = true;
        return response;
      }

      response.Data = string.Empty;
      response.Succeeded = false;

      return response;
    }

    private bool IsDemoData(string payrollMdbPath)
    {
      // The suffix test ignores case with the invariant culture, so "Company\\DemoData.MDB" counts
      // as demo data.
      return payrollMdbPath.EndsWith("demodata.mdb", true, System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}
