/*
 * No category-specific rules; it is usable as a concrete validator as it stands.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class NatInsCategoryValidator : NatInsCategoryValidatorInternal
	{
	}
}
