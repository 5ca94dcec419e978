using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application {
    /// <summary>
    /// Only the items in FilteredMailItems are passed to the service to be applied.
    /// </summary>
    public class ApplyMailboxRequest : IRequest<ApplyMailboxResponse> {
        /// <summary>
        /// List of Mail Items that have been flagged for Import 
        /// </summary>
        public List<HmrcMailItem> FilteredMailItems { get; set; }
    }
}
