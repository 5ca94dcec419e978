namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePensionYTDEntity.
    /// </summary>
    public abstract class EmployeePensionYTDValidatorInternal
    {
        /// <summary>
        /// Validates that <see cref="EmployeePensionYTDEntity.EndOfTaxYear"/> has a valid date.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionYTDEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeePensionYTDEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionYTDEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeePensionYTDEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; the derived year-to-date validator does not override
            // it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeePensionYTDEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionYTDEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeePensionYTDEntity entity, IEntityValidationContext validationContext)
        {
            // Results are collected eagerly, so the rules run once and in a fixed order.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // The ungated hook runs before the tax-year rule.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Same key as the payment year-to-date rule; a caller selecting "EndOfTaxYear" gets
            // this check for both entity types.
            if (validationContext.ShouldValidate("EndOfTaxYear"))
            {
                validationResults.AddRange(this.ValidateEndOfTaxYear(entity));
            }

            // An empty list means the record passed every rule that was selected.
            return validationResults;
        }
    }
}
