/*
 * Records progress through a numbered sequence of steps and which reports have been printed, with
 * dates for the previous and current runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblTyeprogress
    {
        /// <summary>
        /// Each step flag is a nullable bool, so null, false and true are three distinct states.
        /// Step1Completed == true is false both when the flag is null and when it is false.
        /// </summary>
        public bool? Step1Completed { get; set; }
        public bool? Step2Completed { get; set; }
        public bool? Step3Completed { get; set; }
        public bool? Step4Completed { get; set; }
        public bool? Step5Completed { get; set; }
        public bool? Step6Completed { get; set; }
        public bool? Step7Completed { get; set; }
        public bool? Step8Completed { get; set; }
        public bool? Step9Completed { get; set; }
        public bool? Step10Completed { get; set; }
        public bool? Step11Completed { get; set; }
        public bool? P11Nicprinted { get; set; }
        public bool? P11Payeprinted { get; set; }
        public bool? P1460dotMatrixPrinted { get; set; }
        public bool? P1460LaserNicopyPrinted { get; set; }
        public bool? P1460LaserTaxCopyPrinted { get; set; }
        public bool? P1460LaserEeCopyPrinted { get; set; }

        public bool? P32ByMonthPrinted { get; set; }
        public DateTime? PreviousTaxYearRun { get; set; }
        /// <summary>
        /// Step7ACompleted sits apart from Step7Completed, and Step12Completed comes after it, so
        /// declaration order does not follow step order.
        /// </summary>
        public bool? Step7ACompleted { get; set; }
        /// <summary>
        /// CurrentTaxYearRun is the only non-nullable member and holds DateTime.MinValue until set,
        /// while PreviousTaxYearRun can be null.
        /// </summary>
        public DateTime CurrentTaxYearRun { get; set; }
        public DateTime? CurrentReportingDate { get; set; }
        public bool? Step12Completed { get; set; }
        public bool? RtideclarationsCompleted { get; set; }
        public bool? RtisubmissionCompleted { get; set; }
    }
}
