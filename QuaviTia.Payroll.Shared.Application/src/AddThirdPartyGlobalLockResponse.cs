/*
 * Outcome of a third-party global lock attempt, holding only the base flag and messages.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class AddThirdPartyGlobalLockResponse : BaseResponse
    {
        public AddThirdPartyGlobalLockResponse()
        {
        }
    }
}
