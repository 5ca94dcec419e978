using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// GARRADEX pension company settings have no field rules; only the base additional checks apply.
	/// </summary>
	public class GARRADEXPensionsCompanySettingValidator : GARRADEXPensionsCompanySettingValidatorInternal
	{
	}
}
