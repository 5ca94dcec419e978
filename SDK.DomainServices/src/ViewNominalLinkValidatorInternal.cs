/*
 * Validate eagerly copies whatever the virtual AdditionalValidation hook yields into a new list
 * and returns that list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #region ValidatorInternal

    /// <summary>
    /// Base for the ViewNominalLink validator. With no override, Validate returns an empty list.
    /// </summary>
    public abstract class ViewNominalLinkValidatorInternal
    {

        /// <summary>
        /// Iterator hook for subclass checks; the base reads neither argument, so null entity or
        /// context passes unless an override uses them.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ViewNominalLinkEntity entity, SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(
            ViewNominalLinkEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)

        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // AddRange enumerates the hook at once, so its exceptions surface inside Validate and
            // each call returns a fresh list.
            validationResults.AddRange(
                this.AdditionalValidation(entity, validationContext));

            return validationResults;
        }
    }
    #endregion
}
