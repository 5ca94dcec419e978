using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// GARRADEX pension tiers have no field rules; only the base additional checks apply.
	/// </summary>
	public class GARRADEXPensionsTierValidator : GARRADEXPensionsTierValidatorInternal
	{
	}
}
