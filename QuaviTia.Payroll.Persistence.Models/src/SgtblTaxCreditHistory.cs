/*
 * Holds one record for a history reference: working and holiday date ranges, a daily rate, and
 * current and holiday totals.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblTaxCreditHistory
    {
        public string HistoryRef { get; set; }

        /// <summary>
        /// Instance is a non-nullable short and defaults to 0 on a new instance.
        /// </summary>
        public short Instance { get; set; }
        public DateTime? FirstDay { get; set; }
        public DateTime? LastDay { get; set; }
        public DateTime? FirstDayHol { get; set; }
        public DateTime? LastDayHol { get; set; }
        public double? DailyRate { get; set; }
        public double? CurrentTotal { get; set; }
        public double? HolidayTotal { get; set; }

        /// <summary>
        /// HistoryRefNavigation is the SgtblUpdateStatus object that HistoryRef names. The two are
        /// set independently.
        /// </summary>
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
