/*
 * Limits the second-account portion only when it is expressed as a percentage: any value above 100
 * yields one result, so 150 fails and 100 passes. Portions in other modes are not limited here.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeBankAccountValidator : EmployeeBankAccountValidatorInternal
    {
		public override IEnumerable<ValidationResult> ValidatePortionToSecondAccount(EmployeeBankAccountEntity entity)
		{
			if (entity.PortionToSecondAccountIs == AmountOrPercentage.DestinationPercentage)
			{
				if (entity.PortionToSecondAccount > 100)
				{
					yield return new ValidationResult(-1, String.Format(Resources.InvalidAcctPercFix, "PortionToSecondAccount"), new[] { "PortionToSecondAccount" });
				}
			}
		}
    }
}
