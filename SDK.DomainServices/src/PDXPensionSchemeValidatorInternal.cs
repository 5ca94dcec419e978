/*
 * Validates a PDXPensionSchemeEntity solely through the AdditionalValidation hook; the base hook
 * yields nothing, so without an override Validate returns an empty list.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class PDXPensionSchemeValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(PDXPensionSchemeEntity entity,
            IEntityValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Not virtual: subclasses change the outcome only by overriding AdditionalValidation,
        /// whose iterator AddRange runs to completion here.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(PDXPensionSchemeEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Apply the additional validation
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
}
