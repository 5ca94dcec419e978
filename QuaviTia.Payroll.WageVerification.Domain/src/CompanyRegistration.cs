/*
 * A serializable data class holding a company's registration details: name, five address lines,
 * contact fields, account, subscription and PAYE numbers. It has no behaviour.
 */
using System;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	[Serializable]
	public class CompanyRegistration
	{
		public bool SuppressEmails { get; set; }

		public string Name { get; set; }

		public string AddressLine1 { get; set; }

		public string AddressLine2 { get; set; }

		public string AddressLine3 { get; set; }

		public string AddressLine4 { get; set; }

		public string AddressLine5 { get; set; }

		public string Country { get; set; }

		public string Email { get; set; }

		public string Telephone { get; set; }

		public string Information { get; set; }

		public string AccountNumber { get; set; }

		public string SubscriptionNumber { get; set; }

		public string Postcode { get; set; }

		public string Paye { get; set; }

		/// <summary>
		/// Two identifiers are carried, a Guid Id and an integer Ref, and nothing here links them.
		/// </summary>
		public Guid Id { get; set; }

		public int Ref { get; set; }
	}
}
