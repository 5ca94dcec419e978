/*
 * Holds employer and employee rates for one NatIns band and category in a tax year, with
 * navigations to the matching SgtblNatInsCategory and SgtblNatInsBand.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNatInsRate
    {
        public DateTime EndOfTaxYear { get; set; }
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// EndOfTaxYear, ValidFrom and BandIndex share names and types with SgtblNatInsBand, and
        /// NicatReference does the same with SgtblNatInsCategory.
        /// </summary>
        public int BandIndex { get; set; }
        public int NicatReference { get; set; }
        public double EmployerRate { get; set; }
        public double EmployeeRate { get; set; }
        public int? SequenceId { get; set; }

        public virtual SgtblNatInsCategory NicatReferenceNavigation { get; set; }
        public virtual SgtblNatInsBand SgtblNatInsBand { get; set; }
    }
}
