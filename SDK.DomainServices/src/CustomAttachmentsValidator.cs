/*
 * Validates a custom attachments entity with an iterator that yields nothing. Validate therefore
 * returns an empty sequence and never reads its arguments.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;

    public class CustomAttachmentsValidator
    {
        public IEnumerable<ValidationResult> Validate(
            CustomAttachmentsEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }
    }
}
