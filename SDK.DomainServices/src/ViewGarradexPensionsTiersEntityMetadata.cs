#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for the ViewGarradexPensionsTiersEntity class.
	/// </summary>
	public class ViewGarradexPensionsTiersEntityMetadata
	{
	}
}
