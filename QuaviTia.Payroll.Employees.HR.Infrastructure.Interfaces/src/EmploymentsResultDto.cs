using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Represents the result of a batch operation on employments, containing successful, conflicted, and not found employments.
    /// </summary>
    public class EmploymentsResultDto
    {
        /// <summary>
        /// Gets or sets the list of employments that resulted in conflicts during the operation.
        /// </summary>
        public IList<EmploymentDto> ConflictEmployments { get; set; } = new List<EmploymentDto>();

        /// <summary>
        /// Gets or sets the list of employments that were not found during the operation.
        /// </summary>
        public IList<EmploymentDto> NotFoundEmployments { get; set; } = new List<EmploymentDto>();

        /// <summary>
        /// Gets or sets the list of employments that were successfully processed during the operation.
        /// </summary>
        public IList<EmploymentDto> SuccessfulEmployments { get; set; } = new List<EmploymentDto>();
    }
}
