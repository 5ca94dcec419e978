/*
 * Validate appends AdditionalValidation's results, then the EndOfTaxYear check, then the ValidFrom
 * check, running each field check only when ShouldValidate accepts its name. The two field checks
 * run independently, so an entity can get both results in one call, with the tax year end result
 * first.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class NatInsRateValidatorInternal
  {
    #region Default Validators

    public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(NatInsRateEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateValidFrom(NatInsRateEntity entity);

    #endregion Default Validators

    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(NatInsRateEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(NatInsRateEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      results.AddRange(AdditionalValidation(entity, validationContext));
      if (validationContext.ShouldValidate("EndOfTaxYear"))
      {
        results.AddRange(ValidateEndOfTaxYear(entity));
      }
      // ValidFrom runs even when EndOfTaxYear was skipped or failed, so its check cannot assume a
      // valid tax year end.
      if (validationContext.ShouldValidate("ValidFrom"))
      {
        results.AddRange(ValidateValidFrom(entity));
      }
      return results;
    }
    #endregion Validate Method
  }
}
