/*
 * Holds an Id, an optional date, two free-form strings and a nullable AllDone flag, where null is
 * distinct from false.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblPostStagingDateDetails
    {
        public int Id { get; set; }
        public DateTime? TprstagingDate { get; set; }
        public string Tpradvice { get; set; }
        public string WizardState { get; set; }
        public bool? AllDone { get; set; }
    }
}
