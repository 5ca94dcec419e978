/*
 * Empty class that the MetadataType attribute refers to by name.
 */
namespace SDK.DomainServices
{
	public class HolidaySchemeEntityMetadata
	{
	}
}
