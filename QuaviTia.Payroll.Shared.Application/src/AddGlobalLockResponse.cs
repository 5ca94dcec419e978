/*
 * Outcome of a global lock attempt, holding only the base flag and messages.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class AddGlobalLockResponse : BaseResponse
    {
        public AddGlobalLockResponse()
        {
        }
    }
}
