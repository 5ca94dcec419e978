/*
 * Declares an empty class with no members or attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public class ViewEmployeeHistoryEntityMetadata
	{
	}
}
