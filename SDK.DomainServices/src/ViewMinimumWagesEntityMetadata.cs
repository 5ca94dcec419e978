#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for the ViewMinimumWagesEntity class.
	/// </summary>
	public class ViewMinimumWagesEntityMetadata
	{
	}
}
