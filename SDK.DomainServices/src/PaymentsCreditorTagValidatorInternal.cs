/*
 * Validate returns a freshly built list of AdditionalValidation's results, which the base version
 * leaves empty, so creditor tags pass by default.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class PaymentsCreditorTagValidatorInternal
  {
    #region Additional Validation

    /// <summary>
    /// This hook is the only place a subclass can add creditor tag checks.
    /// </summary>
    public virtual IEnumerable<ValidationResult> AdditionalValidation(PaymentsCreditorTagEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(PaymentsCreditorTagEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      results.AddRange(AdditionalValidation(entity, validationContext));
      return results;
    }
    #endregion Validate Method
  }
}
