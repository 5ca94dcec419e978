/*
 * Base validator for the access rights view entity. Validate copies whatever the overridable
 * AdditionalValidation hook yields into a new list, so a subclass adds rules only by overriding
 * that hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    public abstract class ViewSelectedAccessRightsValidatorInternal
    {

        /// <summary>
        /// By default this yields nothing, so a subclass that does not override it always gets an
        /// empty list.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewSelectedAccessRightsEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewSelectedAccessRightsEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange enumerates the lazy hook at once, so the override runs inside Validate.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
