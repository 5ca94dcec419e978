using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public partial class NatInsRateValidator : NatInsRateValidatorInternal
	{
	}
}
