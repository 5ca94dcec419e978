/*
 * Declares an empty class with no members or annotations.
 */
namespace  SDK.DomainServices
{
	using System.ComponentModel.DataAnnotations;

	public class ViewEmployeePensionsEntityMetadata
	{
	}
}
