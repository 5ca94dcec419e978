using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsPostalAddress
	{
		/// <summary>
		/// Key and foreign key at once: the address belongs to exactly one creditor.
		/// </summary>
		public string CreditorId { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string Address3 { get; set; }
		public string Address4 { get; set; }
		public string BuildingName { get; set; }
		public string BuildingNumber { get; set; }
		public string City { get; set; }
		public string Country { get; set; }
		public string FlatNumber { get; set; }
		public string PostalCode { get; set; }

		public virtual PaymentsCreditor Creditor { get; set; }
	}
}
