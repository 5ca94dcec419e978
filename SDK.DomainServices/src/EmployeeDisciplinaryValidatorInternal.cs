/*
 * Base class for disciplinary validation, with ValidateEndDate left to subclasses and
 * AdditionalValidation defaulting to no results.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeDisciplinaryValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidateEndDate(EmployeeDisciplinaryEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeDisciplinaryEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		/// <summary>
		/// The hook always runs, and the EndDate check runs only when the context selects that
		/// name; both are collected into one List in that order, so no lazy check is left pending.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(EmployeeDisciplinaryEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("EndDate"))
				results.AddRange(ValidateEndDate(entity));
			return results;
		}
    }
}
