/*
 * Abstract base that fixes the order of statutory checks and lets the validation context choose
 * which fields are checked. Validate first collects AdditionalValidation results, then calls each
 * abstract per-field check whose field name ShouldValidate accepts, and returns everything in one
 * List. Subclasses supply the per-field rules. AdditionalValidation is a virtual hook that yields
 * nothing unless overridden.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public abstract class EmployeeStatutoryValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateMatchingDate(EmployeeStatutoryEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateBabyDueDate(EmployeeStatutoryEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateBabyDeliveredDate(EmployeeStatutoryEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateEndedWorkDate(EmployeeStatutoryEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateReturnedWorkDate(EmployeeStatutoryEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateQualifyingWeek(EmployeeStatutoryEntity entity);

        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeStatutoryEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

        public IEnumerable<ValidationResult> Validate(EmployeeStatutoryEntity entity, IEntityValidationContext validationContext)
        {
            // List.AddRange enumerates each iterator fully, so the deferred yield-based checks all
            // run inside Validate rather than when the caller reads the result.
            var toReturn = new List<ValidationResult>();
            toReturn.AddRange(AdditionalValidation(entity, validationContext));

            // These strings are the keys the context is asked about, and their order sets the
            // order of results after the additional ones.
            if (validationContext.ShouldValidate("MatchingDate"))
                toReturn.AddRange(ValidateMatchingDate(entity));

            if (validationContext.ShouldValidate("BabyDueDate"))
                toReturn.AddRange(ValidateBabyDueDate(entity));

            if (validationContext.ShouldValidate("BabyDeliveredDate"))
                toReturn.AddRange(ValidateBabyDeliveredDate(entity));

            if (validationContext.ShouldValidate("EndedWorkDate"))
                toReturn.AddRange(ValidateEndedWorkDate(entity));

            if (validationContext.ShouldValidate("ReturnedWorkDate"))
                toReturn.AddRange(ValidateReturnedWorkDate(entity));

            if (validationContext.ShouldValidate("QualifyingWeek"))
                toReturn.AddRange(ValidateQualifyingWeek(entity));

            return toReturn;
        }
    }
}
