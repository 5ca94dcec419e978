/*
 * Adds no P60 data rules; only the inherited hook applies.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class P60DataValidator : P60DataValidatorInternal
	{
	}
}
