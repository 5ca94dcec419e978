/*
 * Collects validation results for a ViewContactAddressEntity. The non-virtual Validate runs the
 * overridable AdditionalValidation hook and copies what it yields into a new list, so subclasses
 * change the rules only through that hook.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    /// <summary>
    /// Base for the ViewContactAddress validator. With no override, Validate returns an empty list.
    /// </summary>
    public abstract class ViewContactAddressValidatorInternal
    {

        /// <summary>
        /// Overrides add the entity checks. The base yields nothing and reads neither argument, so
        /// a null entity raises no error here.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewContactAddressEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewContactAddressEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
