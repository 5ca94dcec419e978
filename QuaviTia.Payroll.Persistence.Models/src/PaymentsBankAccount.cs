/*
 * Holds one bank account of a PaymentsCreditor, linked through CreditorId, along with the
 * PaymentsTransaction rows that pay into it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsBankAccount
	{
		public PaymentsBankAccount()
		{
			// The collection starts empty, so code can add transactions to a new account without a
			// null check.
			PaymentsTransaction = new HashSet<PaymentsTransaction>();
		}

		public string Uuid { get; set; }
		public string CreditorId { get; set; }
		public string AccountName { get; set; }
		public string AccountNumber { get; set; }
		public string SortCode { get; set; }
		public string Bic { get; set; }
		public string Iban { get; set; }
		public short? CurrencyCode { get; set; }
		public short? AccountType { get; set; }
		public short? Status { get; set; }
		public string Country { get; set; }
		public short? AccountPriority { get; set; }
		public short? BankAccountType { get; set; }
		public string BldSocNumber { get; set; }

		/// <summary>
		/// This is the navigation for CreditorId; PaymentsCreditor.PaymentsBankAccount holds the
		/// other side of the same link.
		/// </summary>
		public virtual PaymentsCreditor Creditor { get; set; }
		public virtual ICollection<PaymentsTransaction> PaymentsTransaction { get; set; }
	}
}
