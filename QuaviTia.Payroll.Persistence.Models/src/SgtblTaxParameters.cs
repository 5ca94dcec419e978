/*
 * Holds one dated parameter set: non-nullable EndOfTaxYear and ValidFrom, plus KcodeRegLim,
 * EmergencyTaxCode, ScottishBrvariance and SequenceId, each optional.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblTaxParameters
    {
        public DateTime EndOfTaxYear { get; set; }
        public DateTime ValidFrom { get; set; }
        public double? KcodeRegLim { get; set; }
        public string EmergencyTaxCode { get; set; }
        public double? ScottishBrvariance { get; set; }
        public int? SequenceId { get; set; }
    }
}
