/*
 * Read-only view of a bank account: its national and international identifiers, country, currency,
 * status and type, exposed as a resource with a unique id.
 */
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Model {
	public interface IBankAccount
		: Service.Model.IResourceObject, IUniqueObject {

		string Name { get; }

		string AccountNumber { get; }

		string SortCode { get; }

		string BIC { get; }

		string IBAN { get; }

		string NationalBankId { get; }

		string RollNumber { get; }

		string CountryCode { get; }

		ISO4217 Currency { get; }

		Service.Model.BankAccountStatus Status { get; }

		Service.Model.BankAccountType AccountType { get; }
	}
}
