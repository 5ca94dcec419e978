/*
 * Validate only collects AdditionalValidation, whose default yields nothing, so an entity passes
 * unless a subclass overrides the hook; the context is handed to that hook unchanged.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeCarMileageValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeCarMileageEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		public IEnumerable<ValidationResult> Validate(EmployeeCarMileageEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			return results;
		}
    }
}
