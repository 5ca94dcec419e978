/*
 * Outcome of RemoveLocksAsyncHandler, which is false also when no rows were found.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveLocksAsyncResponse : BaseResponse
    {
        public RemoveLocksAsyncResponse() { }
    }
}
