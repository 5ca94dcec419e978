/*
 * Validates an access-right entity by returning whatever the overridable AdditionalValidation hook
 * yields. The concrete AccessRightValidator adds nothing, so by default the list is empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class AccessRightValidator : AccessRightValidatorInternal
    {

    }

    public abstract class AccessRightValidatorInternal
    {
        /// <summary>
        /// Override this in a subclass to add rules; the default yields no results.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(AccessRightEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }
        public IEnumerable<ValidationResult> Validate(AccessRightEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
