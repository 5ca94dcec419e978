/*
 * Validate fills a new list from AdditionalValidation and returns it; nominal links have no
 * per-field checks and no gating by the context.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public abstract class NominalLinkValidatorInternal
  {
    #region Additional Validation

    public virtual IEnumerable<ValidationResult> AdditionalValidation(NominalLinkEntity entity,
      IEntityValidationContext validationContext)
    {
      yield break;
    }
    #endregion Additional Validation

    #region Validate Method
    public IEnumerable<ValidationResult> Validate(NominalLinkEntity entity,
      IEntityValidationContext validationContext)
    {
      var results = new List<ValidationResult>();

      // The iterator is fully consumed here, so the results do not depend on later changes to the
      // entity.
      results.AddRange(AdditionalValidation(entity, validationContext));
      return results;
    }
    #endregion Validate Method
  }
}
