using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Extensions;

namespace SDK.DomainServices
{
	/// <summary>
	/// Minimum wage records have no field rules; only the base additional checks apply.
	/// </summary>
	public class MinimumWageValidator : MinimumWageValidatorInternal
	{
	}
}
