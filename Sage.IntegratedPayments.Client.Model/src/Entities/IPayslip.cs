/*
 * Read-only payslip for one IEmployee, with reference, currency, gross, tax and net totals and a
 * date, plus the inherited MIME type.
 */
using System;

using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Client.Model.Entities
{
	public interface IPayslip : IPaymentSource
	{
		IEmployee Employee { get; }
		string Reference { get; }
		string Detais { get; }
		string Currency { get; }
		decimal TotalGrossAmount { get; }
		decimal TotalTaxAmount { get; }
		decimal TotalNetAmount { get; }
		DateTime Date { get; }
	}
}
