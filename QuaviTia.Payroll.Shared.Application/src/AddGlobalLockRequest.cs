/*
 * Request with no parameters to take a global lock for the current session user.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class AddGlobalLockRequest : IRequest<AddGlobalLockResponse>
    {
        public AddGlobalLockRequest()
        {
        }
    }
}
