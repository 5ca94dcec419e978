/*
 * Outcome of RemoveGlobalLockHandler, holding only the base flag and messages.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveGlobalLockResponse : BaseResponse
    {
        public RemoveGlobalLockResponse()
        {
        }
    }
}
