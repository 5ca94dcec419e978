using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Transactions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Provides custom validation logic UpdateHistoryValidator business entity.
    /// </summary>
    public abstract class UpdateHistoryValidatorInternal
    {

        /// <summary>
        /// Validates supplied entity for rule EndPIWDate should be on or before ProcessedDate.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateEndPIWDate(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule StartPIWDate should only be set with EndPIWDate and be at least 3 days before it.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateStartPIWDate(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule SCONRef, when set, should be a valid SCON.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateSCONRef(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule ProcessDate should be between the PeriodStart and PeriodEnd values.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateProcessDate(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule TaxWeek.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateTaxWeek(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule TaxMonth.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateTaxMonth(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule TaxYearStart.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult>
            ValidateTaxYearStart(UpdateHistoryEntity entity);

        /// <summary>
        /// Validates supplied entity for rule TaxCode should be in a specific format.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult> ValidateTaxCode(UpdateHistoryEntity entity);
        
        /// <summary>
        /// Validates supplied entity for rule NICategory should be in a specific format.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult> ValidateNICategory(UpdateHistoryEntity entity);
        /// <summary>
        /// Validates supplied entity for rule DirectorNICategoryPrevious1 should be in a specific format.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious1(UpdateHistoryEntity entity);
        /// <summary>
        /// Validates supplied entity for rule DirectorNICategoryPrevious2 should be in a specific format.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious2(UpdateHistoryEntity entity);
        /// <summary>
        /// Validates supplied entity for rule DirectorNICategoryPrevious3 should be in a specific format.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validated.</param>
        /// <returns>An enumerator containing zero or more validation result for this rule.</returns>
        public abstract IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious3(UpdateHistoryEntity entity);
        
        /// <summary>
        /// override this method to contribute to the validation of UpdateHistoryEntity business entity
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validate</param>
        /// <returns>an enumerator containing zero or more validation result for this business entity</returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(UpdateHistoryEntity entity, IEntityValidationContext validationContext)
        {
            // The base class contributes nothing. Derived validators override this to add rules
            // that need the validation context.
            yield break;
        }
        
        /// <summary>
        /// Validates supplied entity.
        /// </summary>
        /// <param name="entity">UpdateHistoryEntity entity being validate</param>
        /// <returns>an enumerator containing zero or more validation result for this business entity</returns>
        public IEnumerable<ValidationResult> Validate(UpdateHistoryEntity entity,
                                            IEntityValidationContext validationContext)
        {
            // Results are collected into a list, so each rule's iterator runs fully here rather
            // than when the caller enumerates the result.
            List<ValidationResult> returnValue = new List<ValidationResult>();
            // Additional rules run first, so their results come before the per-field results in
            // the returned list.
            returnValue.AddRange(AdditionalValidation(entity, validationContext));
                
            // Each rule runs only when the context asks for that field, which allows partial
            // validation of a single property. The key passed must match the property name
            // exactly, because a mismatched key would skip the rule without warning.
            if (validationContext.ShouldValidate(nameof(entity.TaxCode)))
            {
                returnValue.AddRange(ValidateTaxCode(entity));
            }
            if (validationContext.ShouldValidate(nameof(entity.NICategory)))
            {
                returnValue.AddRange(ValidateNICategory(entity));
            }
            if (validationContext.ShouldValidate(nameof(entity.DirectorNICategoryPrevious1)))
            {
                returnValue.AddRange(ValidateDirectorNICategoryPrevious1(entity));
            }
            if (validationContext.ShouldValidate(nameof(entity.DirectorNICategoryPrevious2)))
            {
                returnValue.AddRange(ValidateDirectorNICategoryPrevious2(entity));
            }
            if (validationContext.ShouldValidate(nameof(entity.DirectorNICategoryPrevious3)))
            {
                returnValue.AddRange(ValidateDirectorNICategoryPrevious3(entity));
            }
            // String literals are used here instead of nameof, so renaming the property will not
            // update the key.
            if (validationContext.ShouldValidate("ProcessDate"))
            {
                returnValue.AddRange(ValidateProcessDate(entity));
            }
            if (validationContext.ShouldValidate("TaxWeek"))
            {
                returnValue.AddRange(ValidateTaxWeek(entity));
            }
            if (validationContext.ShouldValidate("TaxMonth"))
            {
                returnValue.AddRange(ValidateTaxMonth(entity));
            }
            if (validationContext.ShouldValidate("TaxYearStart"))
            {
                returnValue.AddRange(ValidateTaxYearStart(entity));
            }
            // StartPIWDate is checked under its own key, but the rule also reads EndPIWDate.
            // Changing only the end date does not re-run this rule unless StartPIWDate is also
            // requested.
            if (validationContext.ShouldValidate("StartPIWDate"))
            {
                returnValue.AddRange(ValidateStartPIWDate(entity));
            }
            if (validationContext.ShouldValidate("SCONRef"))
            {
                returnValue.AddRange(ValidateSCONRef(entity));
            }
            if (validationContext.ShouldValidate("EndPIWDate"))
            {
                returnValue.AddRange(ValidateEndPIWDate(entity));
            }
            
            // Returns every failure from every requested rule, not just the first. An empty list
            // means the entity passed.
            return returnValue;
        }
    }
}
