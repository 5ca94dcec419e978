using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Represents the result of a batch operation on payslips, containing succeeded and failed payslips.
    /// </summary>
    public class PayslipsResultDto
    {
        /// <summary>
        /// Gets or sets the list of payslips that were successfully processed.
        /// </summary>
        public List<OnlinePayslip> SucceededPayslips { get; set; } = new List<OnlinePayslip>();

        /// <summary>
        /// Gets or sets the list of payslips that failed during the processing.
        /// </summary>
        public List<OnlinePayslip> FailedPayslips { get; set; } = new List<OnlinePayslip>();
    }
}
