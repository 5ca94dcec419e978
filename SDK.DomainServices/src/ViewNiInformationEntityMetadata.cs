#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for the ViewNiInformationEntity class.
	/// </summary>
	public class ViewNiInformationEntityMetadata
	{
	}
}
