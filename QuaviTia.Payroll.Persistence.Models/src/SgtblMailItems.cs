/*
 * Holds one mail item: its id, form category, optional received date, subject and nullable integer
 * state.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblMailItems
    {
        public int MailItemId { get; set; }
        public int FormCategory { get; set; }
        public DateTime? DateReceived { get; set; }
        public string Subject { get; set; }
        public int? State { get; set; }
    }
}
