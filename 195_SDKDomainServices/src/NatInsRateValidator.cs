using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Extensions;

namespace SDK.DomainServices
{
	public partial class NatInsRateValidator : NatInsRateValidatorInternal
	{
	}
}
