/*
 * Records a category history entry for a reference: a Priority, an optional NicatDate, a
 * Nicategory code and a ConOutFlag.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNicodeHistory
    {
        public int Reference { get; set; }
        public short Priority { get; set; }
        public DateTime? NicatDate { get; set; }
        public string Nicategory { get; set; }
        public bool? ConOutFlag { get; set; }
    }
}
