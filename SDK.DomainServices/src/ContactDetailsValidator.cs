/*
 * Validates a contact details entity. When the context selects "email", it runs the email format
 * check and returns the results in a list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;

    public class ContactDetailsValidator
    {
        public IEnumerable<ValidationResult> Validate(
            ContactDetailsEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            if (validationContext.ShouldValidate("email"))
            {
                results.AddRange(this.ValidateEmail(entity));
            }

            return results;
        }

        public IEnumerable<ValidationResult> ValidateEmail(ContactDetailsEntity entity)
        {
            // Unlike the bank account checks, the message receives both the member name and the
            // rejected email value as format arguments.
            if (!ValidationHelper.IsValidEmail(entity.Email))
            {
                yield return new ValidationResult(
                    (int)ValidationResultIds.InvalidEmailFormat,
                    string.Format(SDK.DomainServices.Properties.Resources.InvalidEmailFormat, nameof(entity.Email), entity.Email),
                    new[]
                    {
                        nameof(entity.Email)
                    });
            }
        }
    }
}
