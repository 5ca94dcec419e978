/*
 * Validates a custom deductions entity with an empty iterator, so every call returns no results
 * and reads neither argument.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;

    public class CustomDeductionsValidator
    {
        public IEnumerable<ValidationResult> Validate(
            CustomDeductionsEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }
    }
}
