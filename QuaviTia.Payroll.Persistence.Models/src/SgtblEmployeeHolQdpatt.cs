using System.Diagnostics.CodeAnalysis;


namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeHolQDPatt
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeHolQdpatt
    {
        public int Reference { get; set; }
        /// <summary>
        /// PriorityOrder is a short, so values above 32767 cannot be stored.
        /// </summary>
        public short PriorityOrder { get; set; }
        public string SunToSatPattern { get; set; }
    }
}
