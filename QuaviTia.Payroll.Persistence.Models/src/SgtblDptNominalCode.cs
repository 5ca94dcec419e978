using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the Department Nominal Code Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblDptNominalCode
    {
        /// <summary>
        /// The Id (assigned on insert).
        /// </summary>
        public int DeptNomReference { get; set; }

        /// <summary>
        /// DepartmentNumber.
        /// </summary>
        public short? DepartmentNumber { get; set; }
        /// <summary>
        /// Each column holds a nominal code number for that cost type within the department; null
        /// means the department sets no code for it.
        /// </summary>
        public int? EmployerNic { get; set; }
        public int? EmployerPensn { get; set; }
        public int? Wages { get; set; }
        public int? Adjust { get; set; }
        public int? Ssp { get; set; }
        /// <summary>
        /// There is no navigation to SgtblDepartment, so DepartmentNumber is not enforced as a link
        /// by this model.
        /// </summary>
        public int? Smp { get; set; }
    }
}
