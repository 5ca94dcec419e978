/*
 * Join row that links one PaymentsCreditor, by CreditorId, to one PaymentsTags entry, by TagId.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsCreditorTags
	{
		public string CreditorId { get; set; }
		public int TagId { get; set; }

		public virtual PaymentsCreditor Creditor { get; set; }
		public virtual PaymentsTags Tag { get; set; }
	}
}
