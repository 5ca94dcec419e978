/*
 * Gives one Nhs pension tier from a ValidFrom date: a band from BandFrom to BandTo with employee,
 * employer and medical school contribution rates.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNhspensionsTiers
    {
        public DateTime ValidFrom { get; set; }
        public int TierNumber { get; set; }
        public double BandFrom { get; set; }
        public double BandTo { get; set; }
        /// <summary>
        /// Only the employee rate is nullable. ContributionBasedOn is a short code stored beside
        /// the rates.
        /// </summary>
        public double? EmployeeContributionRate { get; set; }
        public double EmployerContributionRate { get; set; }
        public double MedicalSchoolContributionRate { get; set; }
        public int SequenceId { get; set; }
        public short ContributionBasedOn { get; set; }
    }
}
