/*
 * Empty class with no members, so it contributes no metadata annotations.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewLegislationEntityMetadata
	{
	}
}
