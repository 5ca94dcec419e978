/*
 * Validates a ContactAddressEntity by running the AdditionalValidation hook and then delegating
 * each embedded part. HMRCAddress and SageAddress go to AddressValidator, and SageContactDetails
 * and HMRCContactDetails go to ContactDetailsValidator. Each part gets a context nested under its
 * property name. Results are appended in this fixed order.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    // ReSharper disable once InconsistentNaming
    public abstract class ContactAddressValidatorInternal
    {
        public virtual IEnumerable<ValidationResult> AdditionalValidation(ContactAddressEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(ContactAddressEntity entity, IEntityValidationContext validationContext)
        {
            var validationResults = new List<ValidationResult>();

            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // A part is checked only when present; a null part is skipped without a result. A
            // fresh validator is created for each part.
            if (entity.HMRCAddress != null)
            {
                // Validate embedded HMRC Address Entity.
                validationResults.AddRange(new AddressValidator().Validate(entity.HMRCAddress, validationContext.Nested(ContactAddressEntity.PropertyNames.HMRCAddress)));
            }

            if (entity.SageAddress != null)
            {
                // Validate embedded Sage Address entity
                validationResults.AddRange(new AddressValidator().Validate(entity.SageAddress, validationContext.Nested(ContactAddressEntity.PropertyNames.SageAddress)));
            }

            // Contact details are validated SageContactDetails first and HMRCContactDetails
            // second, the reverse of the address order, so their results appear in that sequence.
            if (entity.SageContactDetails != null)
            {
                // Validate embedded Sage Contact Details entity
                validationResults.AddRange(new ContactDetailsValidator().Validate(entity.SageContactDetails, validationContext.Nested(ContactAddressEntity.PropertyNames.SageContactDetails)));
            }

            if (entity.HMRCContactDetails != null)
            {
                // Validate embedded HMRC Contact Details Entity.
                validationResults.AddRange(new ContactDetailsValidator().Validate(entity.HMRCContactDetails, validationContext.Nested(ContactAddressEntity.PropertyNames.HMRCContactDetails)));
            }

            return validationResults;
        }
    }
}
