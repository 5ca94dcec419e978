using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblCompanyQdpattern Entity in the DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCompanyQdpattern
    {
        /// <summary>
        /// QdayReference
        /// </summary>
        public short QdayReference { get; set; }

        /// <summary>
        /// SunToSatPattern
        /// </summary>
        public string SunToSatPattern { get; set; }
    }
}
