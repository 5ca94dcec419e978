using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// A payment to HMRC recorded for the P32 (employer payment record), as the SDK's P32 payment
    /// mapping (SDK.Persistence.nHibernate) reads it: one row per posting date and tax period
    /// range.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblP32Payments
    {
        public DateTime PostingDate { get; set; }
        public short TaxPeriodFrom { get; set; }
        public short TaxPeriodTo { get; set; }
        public string TaxYear { get; set; }
        public double? Nidue { get; set; }
        public double? Nipaid { get; set; }
        public double? TaxDue { get; set; }
        public double? TaxPaid { get; set; }
        public string IrbankAccOfficeName { get; set; }
        public string IrbankAccSortCode { get; set; }
        public string IrbankAccNumber { get; set; }
        public string IrbankAccName { get; set; }
    }
}
