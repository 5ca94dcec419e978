/*
 * Validates a previous employment entity. The tax code and week-1 basis checks each run only when
 * the context selects their member, and their results are appended to one list in that order.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Properties;

    public class PreviousEmploymentValidator
    {
        public IEnumerable<ValidationResult> Validate(
            PreviousEmploymentEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            if (validationContext.ShouldValidate(nameof(entity.TaxCodePreviousEmployment)))
            {
                results.AddRange(this.ValidateTaxCodePreviousEmployment(entity));
            }

            // ValidateWk1BasisPreviousEmployment yields nothing, so selecting this member adds no
            // results.
            if (validationContext.ShouldValidate(nameof(entity.Wk1BasisPreviousEmployment)))
            {
                results.AddRange(this.ValidateWk1BasisPreviousEmployment(entity));
            }

            return results;
        }

        public IEnumerable<ValidationResult> ValidateTaxCodePreviousEmployment(PreviousEmploymentEntity entity)
        {
            // ValidationHelper decides what counts as a valid code. A rejection yields a single
            // result, formatted with the member name.
            if (!ValidationHelper.IsValidTaxCode(entity.TaxCodePreviousEmployment))
            {
                yield return new ValidationResult(
                    (int)ValidationResultIds.InvalidTaxCode,
                    string.Format(Resources.InvalidTaxCode, nameof(entity.TaxCodePreviousEmployment)),
                    new[]
                    {
                        "TaxCodePrevEmployment",
                    });
            }
        }

        public IEnumerable<ValidationResult> ValidateWk1BasisPreviousEmployment(PreviousEmploymentEntity entity)
        {
            yield break;
        }
    }
}
