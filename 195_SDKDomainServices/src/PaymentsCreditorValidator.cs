using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Extensions;

namespace SDK.DomainServices
{
	/// <summary>
	/// Payment creditors have no field rules; only the base additional checks apply.
	/// </summary>
	public class PaymentsCreditorValidator : PaymentsCreditorValidatorInternal
	{
	}
}
