namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeQDPatternEntity.
    /// </summary>
    public abstract class EmployeeQDPatternValidatorInternal
    {
        /// <summary>
        /// Validates that the appropriate days of the week are selected.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeQDPatternEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(EmployeeQDPatternEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeQDPatternEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeeQDPatternValidator does not override it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeeQDPatternEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeQDPatternEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeeQDPatternEntity entity, IEntityValidationContext validationContext)
        {
            // Results are collected eagerly, so the rules run once and in a fixed order.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // The ungated hook runs before the pattern rule.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Same key as the holiday-pattern rule, so one selection turns on the pattern check
            // for both entity types.
            if (validationContext.ShouldValidate("SundayToSaturdayPattern"))
            {
                validationResults.AddRange(this.ValidateSundayToSaturdayPattern(entity));
            }

            // An empty list means the pattern passed or the rule was not selected.
            return validationResults;
        }
    }
}
