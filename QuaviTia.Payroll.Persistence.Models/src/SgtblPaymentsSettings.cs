/*
 * Holds one payments settings row: on/off flags, identifiers and the last refresh time, with
 * nullable flags allowing an unset state distinct from false.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public class SgtblPaymentsSettings
    {
        public int Id { get; set; }
        public bool? PaymentsEnabled { get; set; }
        public bool? PayHmrcwithPayments { get; set; }
        public string DatasetIdentifier { get; set; }
        public bool? ResyncSuggested { get; set; }
        public DateTime? DateLastRefreshed { get; set; }
        public string CompanyIdentifier { get; set; }
    }
}
