/*
 * Holds one band row for a tax year, with current band, rate, from and to values beside their
 * PrvYr copies.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblSspband
    {
        public short SspbandReference { get; set; }
        /// <summary>
        /// Sspband and Ssprate are non-nullable and default to 0, whereas their PrvYr copies are
        /// nullable and default to null.
        /// </summary>
        public double Sspband { get; set; }
        public double Ssprate { get; set; }
        public double? Sspfrom { get; set; }
        public double? Sspto { get; set; }
        public double? SspbandPrvYr { get; set; }
        public double? SspratePrvYr { get; set; }
        public double? SspfromPrvYr { get; set; }
        public double? SsptoPrvYr { get; set; }
        public DateTime EndOfTaxYear { get; set; }
    }
}
