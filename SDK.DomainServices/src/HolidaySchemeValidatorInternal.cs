/*
 * Drives holiday scheme validation: Validate first adds whatever AdditionalValidation yields, then
 * runs each of seven abstract field checks only when the context's ShouldValidate accepts that
 * property's name. Results are appended in a fixed order, additional checks first, then
 * EntitlementAccrual through PriorToType, into a new list that is returned fully built. Subclasses
 * must implement every field check, while AdditionalValidation yields nothing unless overridden.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class HolidaySchemeValidatorInternal
  {
    #region Default Validators

    /// <summary>
    /// Each field check receives only the entity, not the context, so any gating by the context
    /// happens in Validate.
    /// </summary>
    public abstract IEnumerable<ValidationResult> ValidateEntitlementAccrual(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateIncludeStartingPeriod(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateIncludeCurrentPeriod(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateDefaultValue(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateEntitlementPeriod(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidateAverageWeeks(HolidaySchemeEntity entity);
    public abstract IEnumerable<ValidationResult> ValidatePriorToType(HolidaySchemeEntity entity);

    #endregion Default Validators

    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(HolidaySchemeEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(HolidaySchemeEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      // AdditionalValidation runs on every call regardless of ShouldValidate, and it alone
      // receives the context.
      results.AddRange(AdditionalValidation(entity, validationContext));
      // When ShouldValidate returns false for a name, that field check is not called and
      // contributes no result.
      if (validationContext.ShouldValidate("EntitlementAccrual"))
      {
        results.AddRange(ValidateEntitlementAccrual(entity));
      }
      if (validationContext.ShouldValidate("IncludeStartingPeriod"))
      {
        results.AddRange(ValidateIncludeStartingPeriod(entity));
      }
      if (validationContext.ShouldValidate("IncludeCurrentPeriod"))
      {
        results.AddRange(ValidateIncludeCurrentPeriod(entity));
      }
      if (validationContext.ShouldValidate("DefaultValue"))
      {
        results.AddRange(ValidateDefaultValue(entity));
      }
      if (validationContext.ShouldValidate("EntitlementPeriod"))
      {
        results.AddRange(ValidateEntitlementPeriod(entity));
      }
      if (validationContext.ShouldValidate("AverageWeeks"))
      {
        results.AddRange(ValidateAverageWeeks(entity));
      }
      if (validationContext.ShouldValidate("PriorToType"))
      {
        results.AddRange(ValidatePriorToType(entity));
      }
      return results;
    }
    #endregion Validate Method
  }
}
