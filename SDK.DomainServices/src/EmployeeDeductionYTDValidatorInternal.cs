/*
 * Base class for year-to-date deduction validation, with ValidateEndOfTaxYear left to subclasses
 * and AdditionalValidation defaulting to no results.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeDeductionYTDValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeeDeductionYTDEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeDeductionYTDEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		/// <summary>
		/// The hook always runs, while the EndOfTaxYear check runs only if the context selects that
		/// name; results are gathered into a List in that order, so nothing is deferred.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(EmployeeDeductionYTDEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("EndOfTaxYear"))
				results.AddRange(ValidateEndOfTaxYear(entity));
			return results;
		}
    }
}
