/*
 * Request with no parameters to release the current user's lock on the payroll database.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveGlobalLockRequest : IRequest<RemoveGlobalLockResponse>
    {
        public RemoveGlobalLockRequest()
        {
        }
    }
}
