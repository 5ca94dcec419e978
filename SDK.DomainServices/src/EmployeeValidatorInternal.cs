/*
 * Abstract employee validator that runs the field rules and then validates child objects. Validate
 * collects AdditionalValidation results first, then each abstract field check the context enables,
 * in fixed order. It then checks each non-null child: previous SSP, previous employment,
 * e-payslip, address, contact, and the emergency address and contact details. For each child it
 * creates a fresh validator and passes it a context from Nested, named after the child property.
 * Everything is merged into one list in that order, and child validation is not gated by
 * ShouldValidate at this level.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class EmployeeValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateTaxCode(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateWk1Basis(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateNICategory(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateNIContractedOut(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateStudentLoanToDate(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidatePostgraduateLoanToDate(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateNINumber(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateWorkStartDate(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateWorkEndDate(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateQualifyingDayPatternStartDate(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateDateDirectorshipBegan(EmployeeEntity entity);

        public abstract IEnumerable<ValidationResult> ValidatePatternStartDate(EmployeeEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployeeEntity entity, IEntityValidationContext validationContext)
        {
            // AddRange enumerates each yield-based check at once, so every error exists by the
            // time Validate returns.
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            // This sequence sets the result order: additional results, then these field checks,
            // then the child results.
            if (validationContext.ShouldValidate("TaxCode"))
                toReturn.AddRange(ValidateTaxCode(entity));
            if (validationContext.ShouldValidate("Wk1Basis"))
                toReturn.AddRange(ValidateWk1Basis(entity));
            if (validationContext.ShouldValidate("NICategory"))
                toReturn.AddRange(ValidateNICategory(entity));
            if (validationContext.ShouldValidate("NIContractedOut"))
                toReturn.AddRange(ValidateNIContractedOut(entity));
            if (validationContext.ShouldValidate("StudentLoanToDate"))
                toReturn.AddRange(ValidateStudentLoanToDate(entity));
            if (validationContext.ShouldValidate("PostgraduateLoanToDate"))
                toReturn.AddRange(ValidatePostgraduateLoanToDate(entity));
            if (validationContext.ShouldValidate("NINumber"))
                toReturn.AddRange(ValidateNINumber(entity));
            if (validationContext.ShouldValidate("WorkStartDate"))
                toReturn.AddRange(ValidateWorkStartDate(entity));
            if (validationContext.ShouldValidate("WorkEndDate"))
                toReturn.AddRange(ValidateWorkEndDate(entity));
            if (validationContext.ShouldValidate("QualifyingDayPatternStartDate"))
                toReturn.AddRange(ValidateQualifyingDayPatternStartDate(entity));
            if (validationContext.ShouldValidate("DateDirectorshipBegan"))
                toReturn.AddRange(ValidateDateDirectorshipBegan(entity));
            if (validationContext.ShouldValidate("PatternStartDate"))
                toReturn.AddRange(ValidatePatternStartDate(entity));

            // A null child is skipped entirely, so missing child objects produce no errors here; a
            // present one is validated under the "PreviousSSP" nested context.
            if (entity.PreviousSSP != null)
            {
                var previousSSPValidator = new PreviousSSPInformationValidator();
                toReturn.AddRange(previousSSPValidator.Validate(entity.PreviousSSP, validationContext.Nested("PreviousSSP")));
            }

            if (entity.PreviousEmployment != null)
            {
                var previousEmploymentValidator = new PreviousEmploymentValidator();
                toReturn.AddRange(previousEmploymentValidator.Validate(entity.PreviousEmployment, validationContext.Nested("PreviousEmployment")));
            }

            if (entity.EPayslip != null)
            {
                var ePayslipValidator = new ElectronicPayslipValidator();
                toReturn.AddRange(ePayslipValidator.Validate(entity.EPayslip, validationContext.Nested("EPayslip")));
            }

            if (entity.Address != null)
            {
                // Address and EmergencyContactAddress use the same validator type but different
                // Nested names, each with its own new instance.
                var addressValidator = new AddressValidator();
                toReturn.AddRange(addressValidator.Validate(entity.Address, validationContext.Nested("Address")));
            }

            if (entity.Contact != null)
            {   var contactValidator = new ContactDetailsValidator();
                toReturn.AddRange(contactValidator.Validate(entity.Contact, validationContext.Nested("Contact")));
            }

            if (entity.EmergencyContactAddress != null)
            {
                var addressValidator = new AddressValidator();
                toReturn.AddRange(addressValidator.Validate(entity.EmergencyContactAddress, validationContext.Nested("EmergencyContactAddress")));
            }

            if(entity.EmergencyContactDetails != null)
            {
                // As with the addresses, contact and emergency contact share a validator type but
                // get separate nested contexts.
                var contactValidator = new ContactDetailsValidator();
                toReturn.AddRange(contactValidator.Validate(entity.EmergencyContactDetails, validationContext.Nested("EmergencyContactDetails")));
            }

            return toReturn;
        }


    }
}
