namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeHolidayPatternEntity.
    /// </summary>
    public abstract class EmployeeHolidayPatternValidatorInternal
    {
        /// <summary>
        /// Validates that <see cref="EmployeeHolidayPatternEntity.PriorityOrder"/> is valid against all other <see cref="EmployeeHolidayPatternEntity"/>
        /// records for the same <see cref="EmployeeHolidayPatternEntity.EmployeeId"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeHolidayPatternEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidatePriorityOrder(EmployeeHolidayPatternEntity entity);

        /// <summary>
        /// Validates that the appropriate days fall on the appropriate columns.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeHolidayPatternEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(EmployeeHolidayPatternEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeHolidayPatternEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeHolidayPatternEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; a derived validator overrides it to add checks that
            // always run.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeeHolidayPatternEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeHolidayPatternEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeeHolidayPatternEntity entity, IEntityValidationContext validationContext)
        {
            // Results are gathered into a concrete list rather than yielded lazily, so every rule
            // runs once, here, and the caller gets a finished collection that can be counted or
            // enumerated repeatedly without running the rules again.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // AdditionalValidation always runs first and is not gated by ShouldValidate, so its
            // breaches come before those of the named rules and cannot be switched off through the
            // context.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // The string passed to ShouldValidate is the rule key a caller uses to select this
            // rule; renaming it here without changing the callers silently stops the rule from
            // running.
            if (validationContext.ShouldValidate("PriorityOrder"))
            {
                validationResults.AddRange(this.ValidatePriorityOrder(entity));
            }

            // Each rule is checked on its own, so turning one rule off never suppresses another,
            // and one entity can report breaches from both rules.
            if (validationContext.ShouldValidate("SundayToSaturdayPattern"))
            {
                validationResults.AddRange(this.ValidateSundayToSaturdayPattern(entity));
            }

            // An entity with no breaches yields an empty list, never null.
            return validationResults;
        }
    }
}
