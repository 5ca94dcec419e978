/*
 * Describes a payee keyed by a string Uuid, with one postal address and collections of bank
 * accounts, tag links and transactions. All three collections start empty, so a new creditor can
 * be filled in before saving.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsCreditor
	{
		public PaymentsCreditor()
		{
			PaymentsBankAccount = new HashSet<PaymentsBankAccount>();
			PaymentsCreditorTags = new HashSet<PaymentsCreditorTags>();
			PaymentsTransaction = new HashSet<PaymentsTransaction>();
		}

		public string Uuid { get; set; }
		public short? Status { get; set; }
		public string Crn { get; set; }
		public string CreditorNote { get; set; }
		public short? CreditorType { get; set; }
		public string DatasetId { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public bool? IsMessageSuppressed { get; set; }
		/// <summary>
		/// A plain string held beside the PaymentsCreditorTags join rows; this class does not
		/// derive either one from the other.
		/// </summary>
		public string Tags { get; set; }

		/// <summary>
		/// A single reference, not a collection, so a creditor has at most one
		/// PaymentsPostalAddress.
		/// </summary>
		public virtual PaymentsPostalAddress PaymentsPostalAddress { get; set; }
		public virtual ICollection<PaymentsBankAccount> PaymentsBankAccount { get; set; }
		public virtual ICollection<PaymentsCreditorTags> PaymentsCreditorTags { get; set; }
		public virtual ICollection<PaymentsTransaction> PaymentsTransaction { get; set; }
	}
}
