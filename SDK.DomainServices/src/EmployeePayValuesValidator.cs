namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePayValuesEntity.
    /// </summary>
    public class EmployeePayValuesValidator : EmployeePayValuesValidatorInternal
    {
        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePayValuesValidatorInternal.ValidateProcessYear"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateProcessYear(EmployeePayValuesEntity entity)
        {
            // Yields nothing, so selecting the ProcessYear rule never produces a breach.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePayValuesValidatorInternal.ValidateProcessWeek"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateProcessWeek(EmployeePayValuesEntity entity)
        {
            // Yields nothing, so selecting the ProcessWeek rule never produces a breach.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePayValuesValidatorInternal.ValidateProcessMonth"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateProcessMonth(EmployeePayValuesEntity entity)
        {
            // Yields nothing, so selecting the ProcessMonth rule never produces a breach.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePayValuesValidatorInternal.ValidateNICat"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateNICat(EmployeePayValuesEntity entity)
        {
            // Yields nothing, so selecting the NICat rule never produces a breach.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePayValuesValidatorInternal.ValidateTaxCode"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePayValuesEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateTaxCode(EmployeePayValuesEntity entity)
        {
            // Yields nothing, so selecting the TaxCode rule never produces a breach; pay values
            // are accepted as they are.
            yield break;
        }
    }
}
