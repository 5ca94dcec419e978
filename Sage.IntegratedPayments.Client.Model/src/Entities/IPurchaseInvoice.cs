/*
 * Read-only purchase invoice that links a debtor and a creditor by Guid and carries a reference,
 * an external reference, currency, header totals and a date, with lines that each hold their own
 * amounts.
 */
using System;
using System.Collections.Generic;
using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Client.Model.Entities
{
	public interface IPurchaseInvoice : IPaymentSource
	{
		Guid DebtorUUID { get; }
		Guid CreditorUUID { get; }
		string Reference { get; }
		string ExternalReference { get; }
		string Detais { get; }
		string Currency { get; }
		decimal TotalGrossAmount { get; }
		decimal TotalTaxAmount { get; }
		decimal TotalNetAmount { get; }
		DateTime Date { get; }
		/// <summary>
		/// Nothing in this contract requires the header totals to equal the sum of these line
		/// amounts.
		/// </summary>
		IEnumerable<IPurchaseInvoiceLine> Lines { get; }
	}

	public interface IPurchaseInvoiceLine
	{
		string Reference { get; }
		string ExternalReference { get; }
		string Detais { get; }
		string Currency { get; }
		decimal GrossAmount { get; }
		decimal TaxAmount { get; }
		decimal NetAmount { get; }
	}
}
