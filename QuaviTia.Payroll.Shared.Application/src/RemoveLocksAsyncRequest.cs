/*
 * Request naming the user whose lock rows on this machine are removed.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveLocksAsyncRequest : IRequest<RemoveLocksAsyncResponse>
    {
        public string Username { get; set; }

        public RemoveLocksAsyncRequest() { }
    }
}
