using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeGroups
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeGroups
    {
        public int Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Both are nullable, so a group can have no UserId, and AvailableForAllUsers can be unset
        /// rather than false.
        /// </summary>
        public int? UserId { get; set; }
        public bool? AvailableForAllUsers { get; set; }
    }
}
