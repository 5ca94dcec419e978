/*
 * Join row that ties one PaymentsTransaction, by TransactionId, to one PaymentsTags entry, by
 * TagId.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsTransactionTags
	{
		public string TransactionId { get; set; }
		public int TagId { get; set; }

		public virtual PaymentsTags Tag { get; set; }
		public virtual PaymentsTransaction Transaction { get; set; }
	}
}
