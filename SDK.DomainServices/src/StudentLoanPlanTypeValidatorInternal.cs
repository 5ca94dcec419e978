/*
 * Validates a StudentLoanPlanTypeEntity only through AdditionalValidation; the base hook yields
 * nothing, so unless a subclass overrides it, Validate returns an empty list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class StudentLoanPlanTypeValidatorInternal
    {
        /// <summary>
        /// The context arrives unfiltered; an override sees every field regardless of
        /// ShouldValidate.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(StudentLoanPlanTypeEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(StudentLoanPlanTypeEntity entity,
            IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
