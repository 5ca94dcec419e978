using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the Cost Centre Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCostCentre
    {
        /// <summary>
        /// Id (assigned on insert).
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Cost Centre Reference.
        /// </summary>
        public string Ccreference { get; set; }

        /// <summary>
        /// Cost Centre Name.
        /// </summary>
        public string Ccname { get; set; }

        /// <summary>
        /// Employees Collection.
        /// </summary>
        public List<SgtblEmployeePersonal> SgtblEmployeePersonals { get; set; }
    }
}
