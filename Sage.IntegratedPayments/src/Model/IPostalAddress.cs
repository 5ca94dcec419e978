/*
 * Read-only postal address with five address lines, city, postal code and country;
 * PostaAddresExtentions.IsEqual compares all eight fields.
 */
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Model {
	public interface IPostalAddress
		: Service.Model.IResourceObject, IUniqueObject {

		string Address1 { get; }

		string Address2 { get; }

		string Address3 { get; }

		string Address4 { get; }

		string Address5 { get; }

		string City { get; }

		string PostalCode { get; }

		string Country { get; }
	}
}
