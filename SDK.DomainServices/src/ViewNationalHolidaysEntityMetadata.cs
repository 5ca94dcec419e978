#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for the ViewNationalHolidaysEntity class.
	/// </summary>
	public class ViewNationalHolidaysEntityMetadata
	{
	}
}
