/*
 * Request with no parameters to take a global lock on behalf of a third-party caller.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class AddThirdPartyGlobalLockRequest : IRequest<AddThirdPartyGlobalLockResponse>
    {
        public AddThirdPartyGlobalLockRequest()
        {
        }
    }
}
