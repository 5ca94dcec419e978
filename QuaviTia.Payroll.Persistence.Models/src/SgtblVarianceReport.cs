/*
 * Entity for one variance report line: a description, a previous and a current value, and the
 * variance as an amount and as a percentage, all nullable.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
     public class SgtblVarianceReport
    {
        public int Reference { get; set; }
        public int? EmployeeReference { get; set; }
        public string Description { get; set; }
        public double? PreviousValue { get; set; }
        public double? CurrentValue { get; set; }
        public double? VarAsAmt { get; set; }
        public double? VarAsPct { get; set; }
    }
}
