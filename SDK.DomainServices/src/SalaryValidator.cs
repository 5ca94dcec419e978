/*
 * Validates a salary entity with an empty iterator, so every call returns no results and never
 * reads its arguments.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using SDK.CrossCutting;
    using System.ComponentModel.DataAnnotations;

    public class SalaryValidator
    {
        public IEnumerable<ValidationResult> Validate(
            SalaryEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }
    }
}
