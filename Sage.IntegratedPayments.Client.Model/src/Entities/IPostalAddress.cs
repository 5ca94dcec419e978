namespace Sage.IntegratedPayments.Client.Model.Entities
{
	/// <summary>
	/// Read-only postal address of an employee: five free-form lines, then city, postal code and
	/// country.
	/// </summary>
	public interface IPostalAddress
	{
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
