#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for the ViewLoanTypesEntity class.
	/// </summary>
	public class ViewLoanTypesEntityMetadata
	{
	}
}
