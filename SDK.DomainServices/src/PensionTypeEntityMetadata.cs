/*
 * Declares an empty public class that has no members or behaviour.
 */
namespace SDK.DomainServices
{
	public class PensionTypeEntityMetadata
	{
	}
}
