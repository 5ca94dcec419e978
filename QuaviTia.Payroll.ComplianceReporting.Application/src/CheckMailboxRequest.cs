using MediatR;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Check Mailbox Request, no parameters
    /// </summary>
    public class CheckMailboxRequest : IRequest<CheckMailboxResponse>
    {
    }
}
