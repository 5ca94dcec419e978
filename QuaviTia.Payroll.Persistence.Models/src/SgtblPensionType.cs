/*
 * Holds one pension type row: an int key, a description and nullable employer and employee flags,
 * with no behaviour. PensionType has a different type from SgtblPensionScheme.PensionType, which
 * is int?.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblPensionType
    {
        public int PensionType { get; set; }
        public string Description { get; set; }
        public bool? EmployerRebateFlag { get; set; }
        public bool? EmployerTotalFlag { get; set; }
        public bool? EmployeeRebateFlag { get; set; }
        public bool? EmployeeTotalFlag { get; set; }
        public bool? EmployeeReliefFlag { get; set; }
    }
}
