/*
 * Validates a custom loans entity with an empty iterator, so it returns no results and never reads
 * its arguments.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;

    public class CustomLoansValidator
    {
        public IEnumerable<ValidationResult> Validate(
            CustomLoansEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            yield break;
        }
    }
}
