using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeGroupMembership
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeGroupMembership
    {
        /// <summary>
        /// EmployeeId and GroupId are plain ints with no navigations, so related rows need separate
        /// queries.
        /// </summary>
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public int GroupId { get; set; }
    }
}
