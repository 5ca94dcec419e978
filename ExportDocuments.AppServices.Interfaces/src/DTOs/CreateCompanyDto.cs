/*
 * Gathers the details needed to create a company: name, Paye value, account and subscription
 * numbers, telephone, information, five address lines, country, email and postcode. It shares its
 * contact and address fields with UpdateCompanyDto, which lacks the account, subscription and
 * SuppressEmail members.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	public class CreateCompanyDto : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string Name { get; set; }

		public string Paye { get; set; }

		public string AccountNumber { get; set; }

		public string SubscriptionNumber { get; set; }

		public string Telephone { get; set; }

		public string Information { get; set; }

		public string AddressLine1 { get; set; }

		public string AddressLine2 { get; set; }

		public string AddressLine3 { get; set; }

		public string AddressLine4 { get; set; }

		public string AddressLine5 { get; set; }

		public string Country { get; set; }

		public string Email { get; set; }

		public string Postcode { get; set; }

		/// <summary>
		/// Stays false unless a caller sets it.
		/// </summary>
		public bool SuppressEmail { get; set; }
		#endregion
	}
}
