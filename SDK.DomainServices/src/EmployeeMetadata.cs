/*
 * Metadata for employees: displayed as Forename then Surname, and Surname must match a
 * capital-initial alphanumeric pattern.
 */
#region using

using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
	[EntityDescriptorAttribute("{0} {1}", "Forename", "Surname")]
	public class EmployeeMetadata
	{
		[RegularExpression(@"^[A-Z][a-zA-Z0-9]*$", ErrorMessage = "The surname must start with a capital letter")]
		public string Surname;
	}
}
