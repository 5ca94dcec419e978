/*
 * Defines a loan type with a description, an optional amount, an Ndr value, a TransferP11d flag
 * and an optional custom report order.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblLoanType
    {
        public int Reference { get; set; }
        public string Description { get; set; }
        public double? Amount { get; set; }
        public double? Ndr { get; set; }
        public bool TransferP11d { get; set; }
        public short? CustomReportOrder { get; set; }
    }
}
