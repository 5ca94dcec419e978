/*
 * Base class for employee bank account validation: Validate runs the AdditionalValidation hook,
 * then the PortionToSecondAccount check if the context selects it, then validates each bank
 * account that is present.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeBankAccountValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidatePortionToSecondAccount(EmployeeBankAccountEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeBankAccountEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		public IEnumerable<ValidationResult> Validate(EmployeeBankAccountEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("PortionToSecondAccount"))
				results.AddRange(ValidatePortionToSecondAccount(entity));
			// Each account gets a fresh BankAccountValidator and a context nested under its own
			// member name, so results from the two accounts can be told apart; a null account is
			// skipped and adds no result.
			if (entity.AccountDetails0 != null)
				results.AddRange(new BankAccountValidator().Validate(entity.AccountDetails0, validationContext.Nested("AccountDetails0")));
			if (entity.AccountDetails1 != null)
				results.AddRange(new BankAccountValidator().Validate(entity.AccountDetails1, validationContext.Nested("AccountDetails1")));
			return results;
		}
    }
}
