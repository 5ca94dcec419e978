/*
 * Holds one tax band for a tax year: a from/to range, a band amount, a percentage, and an optional
 * ValidFrom and SequenceId.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblTaxBand
    {
        public short TaxBandReference { get; set; }
        public double? BandFrom { get; set; }
        public double? BandTo { get; set; }
        public double TaxBand { get; set; }
        public double Perc { get; set; }
        public bool? BrbandFlag { get; set; }
        public DateTime EndOfTaxYear { get; set; }
        public DateTime? ValidFrom { get; set; }
        public int? SequenceId { get; set; }
        /// <summary>
        /// The four nation flags are independent nullable bools, so one band can be marked for
        /// several nations or for none.
        /// </summary>
        public bool? England { get; set; }
        public bool? Wales { get; set; }
        public bool? Scotland { get; set; }
        public bool? NorthernIreland { get; set; }
    }
}
