/*
 * Base validator for forecast entities with no per-field checks. Validate returns only what the
 * virtual AdditionalValidation hook yields, gathered into a List. The list is empty unless the
 * hook is overridden.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class ForecastValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ForecastEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(ForecastEntity entity, IEntityValidationContext validationContext)
        {
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            return toReturn;
        }
    }
}
