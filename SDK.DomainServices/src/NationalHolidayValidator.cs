using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Concrete validator that adds nothing to the inherited hook.
	/// </summary>
	public class NationalHolidayValidator : NationalHolidayValidatorInternal
	{
	}
}
