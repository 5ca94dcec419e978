/*
 * A TagName and TagValue pair that creditors and transactions share through the
 * PaymentsCreditorTags and PaymentsTransactionTags join rows; both link sets start empty.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsTags
	{
		public PaymentsTags()
		{
			PaymentsCreditorTags = new HashSet<PaymentsCreditorTags>();
			PaymentsTransactionTags = new HashSet<PaymentsTransactionTags>();
		}

		public int Id { get; set; }
		public string TagName { get; set; }
		public string TagValue { get; set; }

		public virtual ICollection<PaymentsCreditorTags> PaymentsCreditorTags { get; set; }
		public virtual ICollection<PaymentsTransactionTags> PaymentsTransactionTags { get; set; }
	}
}
