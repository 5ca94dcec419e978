/*
 * Holds a SunToSatPattern string for a reference, with a short PriorityOrder beside it.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblHolidaySchemeQdpatt
    {
        public int Reference { get; set; }
        public short PriorityOrder { get; set; }
        public string SunToSatPattern { get; set; }
    }
}
