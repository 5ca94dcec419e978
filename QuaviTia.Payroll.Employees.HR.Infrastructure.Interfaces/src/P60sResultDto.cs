using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Represents the result of a batch operation on P60s, containing succeeded and failed P60s.
    /// </summary>
    public class P60sResultDto
    {
        /// <summary>
        /// Gets or sets the list of P60s that were successfully processed.
        /// </summary>
        public List<OnlineP60> SucceededP60s { get; set; } = new List<OnlineP60>();

        /// <summary>
        /// Gets or sets the list of P60s that failed during the processing.
        /// </summary>
        public List<OnlineP60> FailedP60s { get; set; } = new List<OnlineP60>();
    }
}
