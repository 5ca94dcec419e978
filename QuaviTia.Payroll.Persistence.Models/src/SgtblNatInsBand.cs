/*
 * Describes one NatIns band for a tax year and validity date: a required lower bound, an optional
 * upper bound and width, and the SgtblNatInsRate rows that use this band.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNatInsBand
    {
        /// <summary>
        /// Seeds SgtblNatInsRate with an empty HashSet so rates can be added without a null check.
        /// </summary>
        public SgtblNatInsBand()
        {
            SgtblNatInsRate = new HashSet<SgtblNatInsRate>();
        }

        public DateTime EndOfTaxYear { get; set; }
        public DateTime ValidFrom { get; set; }
        public int BandIndex { get; set; }
        public string BandDescription { get; set; }
        public double BandFrom { get; set; }
        /// <summary>
        /// BandTo is nullable while BandFrom is not, so a band can have a lower bound and no upper
        /// one.
        /// </summary>
        public double? BandTo { get; set; }
        public double? BandWidth { get; set; }
        public int? SequenceId { get; set; }

        public virtual ICollection<SgtblNatInsRate> SgtblNatInsRate { get; set; }
    }
}
