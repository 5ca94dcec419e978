/*
 * Runs P32 payment validation: Validate adds AdditionalValidation's results, then calls six
 * abstract field checks, each only when the context's ShouldValidate accepts its property name.
 * Results land in a new list in a fixed order, TaxPeriodFrom, TaxPeriodTo, NIPaid, TaxPaid,
 * HMRCAccountSortCode, HMRCAccountNumber, regardless of the order in which subclasses declare
 * them.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class P32PaymentValidatorInternal
  {
    #region Default Validators

    /// <summary>
    /// A subclass must implement every field check, even one that accepts everything.
    /// </summary>
    public abstract IEnumerable<ValidationResult> ValidateTaxPeriodFrom(P32PaymentEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateTaxPeriodTo(P32PaymentEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateNIPaid(P32PaymentEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateTaxPaid(P32PaymentEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateHMRCAccountSortCode(P32PaymentEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateHMRCAccountNumber(P32PaymentEntity entity);

    #endregion Default Validators

    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(P32PaymentEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(P32PaymentEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      // The hook that receives the context runs first and without gating, so its results always
      // lead the list.
      results.AddRange(AdditionalValidation(entity, validationContext));
      if (validationContext.ShouldValidate("TaxPeriodFrom"))
      {
        results.AddRange(ValidateTaxPeriodFrom(entity));
      }
      if (validationContext.ShouldValidate("TaxPeriodTo"))
      {
        results.AddRange(ValidateTaxPeriodTo(entity));
      }
      if (validationContext.ShouldValidate("NIPaid"))
      {
        results.AddRange(ValidateNIPaid(entity));
      }
      if (validationContext.ShouldValidate("TaxPaid"))
      {
        results.AddRange(ValidateTaxPaid(entity));
      }
      // Sort code and account number are gated separately, so either can be validated without the
      // other.
      if (validationContext.ShouldValidate("HMRCAccountSortCode"))
      {
        results.AddRange(ValidateHMRCAccountSortCode(entity));
      }
      if (validationContext.ShouldValidate("HMRCAccountNumber"))
      {
        results.AddRange(ValidateHMRCAccountNumber(entity));
      }
      return results;
    }
    #endregion Validate Method
  }
}
