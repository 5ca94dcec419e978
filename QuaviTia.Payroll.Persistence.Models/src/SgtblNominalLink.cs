using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// A nominal ledger posting of the payroll's accounts link, one row per transaction, as the
    /// SDK's nominal link mapping (SDK.Persistence.nHibernate) reads it.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblNominalLink
    {
        public DateTime TranDate { get; set; }
        public string NominalCode { get; set; }
        public string CostCentre { get; set; }
        public string Dept { get; set; }
        public string Narrative { get; set; }
        public string ReferenceNo { get; set; }
        public double? Amount { get; set; }
        public short? TranType { get; set; }
        public short? Source { get; set; }
        public short? VatMonth { get; set; }
        public short? PosterAccessLevel { get; set; }
        public int? EeRef { get; set; }
        public int Id { get; set; }
    }
}
