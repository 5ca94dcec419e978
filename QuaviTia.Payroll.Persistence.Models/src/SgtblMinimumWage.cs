/*
 * Holds one minimum wage hourly rate for a band, valid from a date within a tax year, with an
 * optional sequence id and apprentice flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblMinimumWage
    {
        public short MinimumWageReference { get; set; }
        public short BandFrom { get; set; }
        public short BandTo { get; set; }
        /// <summary>
        /// Bandwidth is stored rather than derived from BandFrom and BandTo, so writers must keep
        /// the three consistent.
        /// </summary>
        public short Bandwidth { get; set; }
        public double HourlyRate { get; set; }
        public DateTime EndOfTaxYear { get; set; }
        public DateTime ValidFrom { get; set; }
        public int? SequenceId { get; set; }
        public bool? ApprenticeRate {get; set; }
    }
}
