using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The employments of one create or update call, sorted by what the service did with them.
    /// </summary>
    public class EmploymentsResultDto
    {
        public IList<EmploymentDto> ConflictEmployments { get; set; } = new List<EmploymentDto>();

        public IList<EmploymentDto> NotFoundEmployments { get; set; } = new List<EmploymentDto>();

        public IList<EmploymentDto> SuccessfulEmployments { get; set; } = new List<EmploymentDto>();
    }
}
