/*
 * Empty class that the entity's MetadataType attribute points to.
 */
namespace SDK.DomainServices
{
	public class HolidaySchemeQDPatternEntityMetadata
	{
	}
}
