using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Response with Mail Items
    /// </summary>
    public class CheckMailboxResponse : BaseResponse
    {
        /// <summary>
        /// Data returned: Mailbox Items
        /// </summary>
        public IReadOnlyCollection<HmrcMailItem> Data { get; set; }
    }
}
