/*
 * Empty class that the view_holidayschemes entity names through MetadataType, and it declares no
 * annotations.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewHolidaySchemesEntityMetadata
	{
	}
}
