using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  /// <summary>
  /// Base for GARRADEX pension company setting validation with no field rules; only the overridable
  /// additional checks run.
  /// </summary>
  public abstract class GARRADEXPensionsCompanySettingValidatorInternal
  {
    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(GARRADEXPensionsCompanySettingEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    /// <summary>
    /// Returns whatever the additional checks yield, already materialised into a list, empty unless
    /// a subclass adds checks.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(GARRADEXPensionsCompanySettingEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      results.AddRange(AdditionalValidation(entity, validationContext));
      return results;
    }
    #endregion Validate Method
  }
}
