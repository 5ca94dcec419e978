using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Extensions;

namespace SDK.DomainServices
{
	/// <summary>
	/// GARRADEX pension tiers have no field rules; only the base additional checks apply.
	/// </summary>
	public class GARRADEXPensionsTierValidator : GARRADEXPensionsTierValidatorInternal
	{
	}
}
