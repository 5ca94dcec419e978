/*
 * Declares an empty class, so it adds no annotations to any member.
 */
namespace SDK.DomainServices
{
	using System.ComponentModel.DataAnnotations;

	public class ViewCompanyTablesEntityMetadata
	{
	}
}
