/*
 * Holds one employee tax credit row with dates, rates and totals. Reference and Instance are its
 * only non-nullable members, so every other value may be null and readers must handle that case.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblEmployeeTaxCredit
    {
        public int Reference { get; set; }
        public short Instance { get; set; }
        public DateTime? StartDate { get; set; }
        public double? DailyRate { get; set; }
        public double? TotalPaid { get; set; }
        /// <summary>
        /// Active is a nullable short rather than a bool, so callers compare it against numbers and
        /// must allow for null.
        /// </summary>
        public short? Active { get; set; }
        public DateTime? StopDate { get; set; }
        public string StopReason { get; set; }
        public DateTime? DateLastPaid { get; set; }
        public DateTime? FirstDay { get; set; }
        public DateTime? LastDay { get; set; }
        public DateTime? FirstDayHol { get; set; }
        public DateTime? LastDayHol { get; set; }
        public double? CurrentTotal { get; set; }
        public double? HolidayTotal { get; set; }
    }
}
