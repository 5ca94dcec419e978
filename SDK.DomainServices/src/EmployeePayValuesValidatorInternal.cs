namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePayValuesEntity.
    /// </summary>
    public abstract class EmployeePayValuesValidatorInternal
    {
        /// <summary>
        /// Validates the tax code of the <see cref="EmployeePayValuesEntity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateTaxCode(EmployeePayValuesEntity entity);

        /// <summary>
        /// Validates the NI category of the <see cref="EmployeePayValuesEntity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateNICat(EmployeePayValuesEntity entity);

        /// <summary>
        /// Validates the process month of the <see cref="EmployeePayValuesEntity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateProcessMonth(EmployeePayValuesEntity entity);

        /// <summary>
        /// Validates the process week of the <see cref="EmployeePayValuesEntity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateProcessWeek(EmployeePayValuesEntity entity);

        /// <summary>
        /// Validates the process year of the <see cref="EmployeePayValuesEntity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateProcessYear(EmployeePayValuesEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeePayValuesEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeePayValuesValidator does not override it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeePayValuesEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeePayValuesEntity entity, IEntityValidationContext validationContext)
        {
            // Results are collected eagerly, so each rule iterator runs once, in the order below.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // The ungated hook always runs first.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Each key must match the name callers use to select the rule; all five rules can be
            // toggled independently.
            if (validationContext.ShouldValidate("TaxCode"))
            {
                validationResults.AddRange(this.ValidateTaxCode(entity));
            }

            if (validationContext.ShouldValidate("NICat"))
            {
                validationResults.AddRange(this.ValidateNICat(entity));
            }

            // The month, week and year rules run in that order, so their breaches appear in that
            // order.
            if (validationContext.ShouldValidate("ProcessMonth"))
            {
                validationResults.AddRange(this.ValidateProcessMonth(entity));
            }

            if (validationContext.ShouldValidate("ProcessWeek"))
            {
                validationResults.AddRange(this.ValidateProcessWeek(entity));
            }

            if (validationContext.ShouldValidate("ProcessYear"))
            {
                validationResults.AddRange(this.ValidateProcessYear(entity));
            }

            // An empty list means no selected rule found a breach.
            return validationResults;
        }
    }
}
