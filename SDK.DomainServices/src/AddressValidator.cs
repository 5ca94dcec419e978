/*
 * Validates an address entity by asking the validation context whether "postcode" is selected and,
 * if it is, adding the postcode check's results to a new list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;

    public class AddressValidator
    {
        public IEnumerable<ValidationResult> Validate(
            AddressEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            if (validationContext.ShouldValidate("postcode"))
            {
                results.AddRange(this.ValidatePostcode(entity));
            }

            return results;
        }

        /// <summary>
        /// Yields no results, so selecting "postcode" adds nothing to the list.
        /// </summary>
        public IEnumerable<ValidationResult> ValidatePostcode(AddressEntity entity)
        {
            yield break;
        }
    }
}
