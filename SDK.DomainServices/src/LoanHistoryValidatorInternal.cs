/*
 * Validate returns a new list holding AdditionalValidation's results followed by
 * ValidateProcessDate's, the latter only when the context's ShouldValidate accepts ProcessDate.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class LoanHistoryValidatorInternal
  {
    #region Default Validators

    public abstract IEnumerable<ValidationResult> ValidateProcessDate(LoanHistoryEntity entity);

    #endregion Default Validators

    #region Additional Validation

    /// <summary>
    /// Yields nothing here; overriding it is the way to add loan history checks that need the
    /// validation context.
    /// </summary>
    public virtual IEnumerable<ValidationResult> AdditionalValidation(LoanHistoryEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(LoanHistoryEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      results.AddRange(AdditionalValidation(entity, validationContext));
      // When ShouldValidate returns false for ProcessDate, the field check is not called at all.
      if (validationContext.ShouldValidate("ProcessDate"))
      {
        results.AddRange(ValidateProcessDate(entity));
      }
      return results;
    }
    #endregion Validate Method
  }
}
