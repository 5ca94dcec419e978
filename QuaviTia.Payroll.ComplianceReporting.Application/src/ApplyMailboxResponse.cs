using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Basic response for Apply Mailbox Request
    /// </summary>
    public class ApplyMailboxResponse : BaseResponse
    {
        /// <summary>
        /// Data returned: Number of Mails Applied
        /// </summary>
        public int AppliedMailCount { get; set; }
    }
}
