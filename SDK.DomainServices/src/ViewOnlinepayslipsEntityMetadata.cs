/*
 * Holds one empty class with no members, so it carries no annotations.
 */
namespace SDK.DomainServices
{
	public class ViewOnlinepayslipsEntityMetadata
	{
	}
}
