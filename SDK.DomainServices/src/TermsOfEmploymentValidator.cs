/*
 * Validates a terms of employment entity with an empty iterator, so every call returns no results
 * and never reads its arguments.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using SDK.CrossCutting;
    using System.ComponentModel.DataAnnotations;

    public class TermsOfEmploymentValidator
    {
        public IEnumerable<ValidationResult> Validate(
            TermsOfEmploymentEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            yield break;
        }
    }
}
