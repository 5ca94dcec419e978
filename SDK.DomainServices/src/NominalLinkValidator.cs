/*
 * Adds no nominal link rules over the inherited hook.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class NominalLinkValidator : NominalLinkValidatorInternal
	{
	}
}
