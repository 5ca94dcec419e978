/*
 * Parameterless MediatR request, answered by GetTokenHandler with a token.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class GetTokenRequest : IRequest<GetTokenResponse>
  {
    public GetTokenRequest()
    {
    }
  }
}
