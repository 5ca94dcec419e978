/*
 * Empty class named by MetadataType on the view_jobhistory entity, and it adds no annotations.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewJobHistoryEntityMetadata
	{
	}
}
