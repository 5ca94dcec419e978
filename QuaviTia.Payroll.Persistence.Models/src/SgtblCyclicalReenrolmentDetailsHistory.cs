/*
 * Holds one cyclical re-enrolment history row keyed by Id, with AnniversaryDate the only required
 * date.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblCyclicalReenrolmentDetailsHistory Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCyclicalReenrolmentDetailsHistory
    {
        /// <summary>
        /// SgtblCyclicalReenrolmentDetailsHistory PK.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// AnniversaryDate is non-nullable, so it reads DateTime.MinValue until set, while the
        /// period and flag fields after it may stay null.
        /// </summary>
        public DateTime AnniversaryDate { get; set; }
        public DateTime? CrperiodStart { get; set; }
        public DateTime? Crdate { get; set; }
        public bool? CrsettingsConfirmed { get; set; }
        public bool? InfoPromptShown { get; set; }
        public bool? ExcludeOptOutEmployeesFromCr { get; set; }
        public short? ShowReenrolmentPrompt { get; set; }
        public DateTime? CrperiodEnd { get; set; }        
    }
}
