/*
 * Inherits all behaviour; no minimum wage field checks are defined here.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class MinimumWageValidator : MinimumWageValidatorInternal
	{
	}
}
