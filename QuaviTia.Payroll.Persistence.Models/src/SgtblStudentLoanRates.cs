/*
 * Holds one threshold and rate with its dates. SlrplanType stores the plan number and
 * SlrplanTypeNavigation the plan object, and nothing here keeps the two in step.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblStudentLoanRates
    {
        public int Reference { get; set; }
        public DateTime? EndOfTaxYear { get; set; }
        public DateTime? ValidFrom { get; set; }
        public int? SlrplanType { get; set; }
        public double? Slrthreshold { get; set; }
        public double? Slrrate { get; set; }

        public virtual SgtblStudentLoanPlanType SlrplanTypeNavigation { get; set; }
    }
}
