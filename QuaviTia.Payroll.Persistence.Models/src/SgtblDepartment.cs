using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the Department Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblDepartment
    {
        /// <summary>
        /// Id (assigned on insert).
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Department Reference.
        /// </summary>
        public string DepartmentReference { get; set; }

        /// <summary>
        /// Department Name.
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// Employees Collection.
        /// </summary>
        public List<SgtblEmployeePersonal> SgtblEmployeePersonals { get; set; }
    }
}
