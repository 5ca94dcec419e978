using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblEmployeeAepostponement Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAepostponement
    {
        /// <summary>
        /// SgtblEmployeeAepostponement pk.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// PostponementType
        /// </summary>
        public short? PostponementType { get; set; }

        /// <summary>
        /// PostponementStart
        /// </summary>
        public DateTime PostponementStart { get; set; }

        /// <summary>
        /// PostponementExpiry
        /// </summary>
        public DateTime? PostponementExpiry { get; set; }
        /// <summary>
        /// Reference is both the key and the foreign key here, so each employee has at most one
        /// postponement row.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
