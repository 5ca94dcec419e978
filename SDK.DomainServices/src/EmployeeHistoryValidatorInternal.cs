/*
 * Base class for employee history validation, combining two abstract field checks with nested
 * validation of the address, contact details and two bank accounts.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeHistoryValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidateNINumber(EmployeeHistoryEntity entity);
		
		public abstract IEnumerable<ValidationResult> ValidateDateDirshipBegan(EmployeeHistoryEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeHistoryEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		/// <summary>
		/// Order is fixed: the hook, then NINumber and DateDirshipBegan if the context selects each
		/// name, then the nested parts; the results are collected into one List.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(EmployeeHistoryEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("NINumber"))
				results.AddRange(ValidateNINumber(entity));
			if (validationContext.ShouldValidate("DateDirshipBegan"))
				results.AddRange(ValidateDateDirshipBegan(entity));
			// Each present part is checked by a fresh validator of its type under a context nested
			// by member name, so results from AccountDetails0 and AccountDetails1 stay distinct; a
			// null part is skipped with no result.
			if (entity.Address != null)
				results.AddRange(new AddressValidator().Validate(entity.Address, validationContext.Nested("Address")));
			if (entity.Contact != null)
				results.AddRange(new ContactDetailsValidator().Validate(entity.Contact, validationContext.Nested("Contact")));
			if (entity.AccountDetails0 != null)
				results.AddRange(new BankAccountValidator().Validate(entity.AccountDetails0, validationContext.Nested("AccountDetails0")));
			if (entity.AccountDetails1 != null)
				results.AddRange(new BankAccountValidator().Validate(entity.AccountDetails1, validationContext.Nested("AccountDetails1")));
			return results;
		}
    }
}
