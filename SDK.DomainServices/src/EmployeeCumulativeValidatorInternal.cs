/*
 * Base class for cumulative employee validation, declaring five abstract checks that the context
 * selects by member name. Validate runs the AdditionalValidation hook with no gate, then each
 * selected check in a fixed order: the three previous director NI categories, EndOfTaxYear, then
 * the current category.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeCumulativeValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidateDirectorNICPrevious1(EmployeeCumulativeEntity entity);
		
		public abstract IEnumerable<ValidationResult> ValidateDirectorNICPrevious2(EmployeeCumulativeEntity entity);
		
		public abstract IEnumerable<ValidationResult> ValidateDirectorNICPrevious3(EmployeeCumulativeEntity entity);
		
		public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeeCumulativeEntity entity);
		
		public abstract IEnumerable<ValidationResult> ValidateDirectorsCurrentNICategory(EmployeeCumulativeEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeCumulativeEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		/// <summary>
		/// Results are gathered into a List in that order, so every lazy check runs now; if the
		/// context selects none of the five names only the hook's results remain, which by default
		/// is none.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(EmployeeCumulativeEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("DirectorNICPrevious1"))
				results.AddRange(ValidateDirectorNICPrevious1(entity));
			if (validationContext.ShouldValidate("DirectorNICPrevious2"))
				results.AddRange(ValidateDirectorNICPrevious2(entity));
			if (validationContext.ShouldValidate("DirectorNICPrevious3"))
				results.AddRange(ValidateDirectorNICPrevious3(entity));
			if (validationContext.ShouldValidate("EndOfTaxYear"))
				results.AddRange(ValidateEndOfTaxYear(entity));
			if (validationContext.ShouldValidate("DirectorsCurrentNICategory"))
				results.AddRange(ValidateDirectorsCurrentNICategory(entity));
			return results;
		}
    }
}
