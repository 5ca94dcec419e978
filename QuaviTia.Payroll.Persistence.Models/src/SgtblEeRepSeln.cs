using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblEeRepSeln Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEeRepSeln
    {
        /// <summary>
        /// Reference
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// UserId
        /// </summary>
        public int UserId { get; set; }
    }
}
