/*
 * Validate collects AdditionalValidation's results, then adds ValidateEndOfTaxYear's only when the
 * context's ShouldValidate accepts EndOfTaxYear, and returns the new list.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class LegislationValidatorInternal
  {
    #region Default Validators

    /// <summary>
    /// Subclasses must supply this check; it gets only the entity, and the gating by the context is
    /// done in Validate.
    /// </summary>
    public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(LegislationEntity entity);

    #endregion Default Validators

    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(LegislationEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(LegislationEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      // Additional checks run first and unconditionally, so their results always precede the field
      // check's.
      results.AddRange(AdditionalValidation(entity, validationContext));
      if (validationContext.ShouldValidate("EndOfTaxYear"))
      {
        results.AddRange(ValidateEndOfTaxYear(entity));
      }
      return results;
    }
    #endregion Validate Method
  }
}
