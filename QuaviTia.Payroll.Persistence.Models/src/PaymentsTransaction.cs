/*
 * Records one payment to a creditor's bank account: the amount, currency, status and due,
 * submitted, authorised and completed dates. It can optionally sit in a PaymentsBatchReference,
 * and it carries tag links.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsTransaction
	{
		public PaymentsTransaction()
		{
			PaymentsTransactionTags = new HashSet<PaymentsTransactionTags>();
		}

		public string Uuid { get; set; }
		public string CreditorId { get; set; }
		public string CreditorBankAccountId { get; set; }
		public double? Amount { get; set; }
		public short? CurrencyCode { get; set; }
		public DateTime? DateToBePaid { get; set; }
		public DateTime? SubmittedDate { get; set; }
		public DateTime? AuthorisedDate { get; set; }
		public DateTime? PaymentCompletedDate { get; set; }
		public short? Status { get; set; }
		/// <summary>
		/// Nullable, so a transaction can exist outside any batch; BatchReference is then null.
		/// </summary>
		public int? BatchReferenceId { get; set; }
		public string TransactionNote { get; set; }
		public bool? IsMessageSuppressed { get; set; }
		/// <summary>
		/// A plain string kept alongside the PaymentsTransactionTags join rows, which are a
		/// separate store.
		/// </summary>
		public string Tags { get; set; }

		public virtual PaymentsBatchReference BatchReference { get; set; }
		public virtual PaymentsCreditor Creditor { get; set; }
		/// <summary>
		/// Follows CreditorBankAccountId, separate from Creditor, which follows CreditorId.
		/// </summary>
		public virtual PaymentsBankAccount CreditorBankAccount { get; set; }
		public virtual ICollection<PaymentsTransactionTags> PaymentsTransactionTags { get; set; }
	}
}
