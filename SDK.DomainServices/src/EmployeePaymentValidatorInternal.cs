namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePaymentEntity.
    /// </summary>
    public abstract class EmployeePaymentValidatorInternal
    {
        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePaymentEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeePaymentEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeePaymentValidator does not override it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeePaymentEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePaymentEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeePaymentEntity entity, IEntityValidationContext validationContext)
        {
            // Results are materialised into a list so that the hook runs once, when Validate is
            // called.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // This entity has no keyed rules, so the hook is never skipped by the context.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Always an empty list while the hook yields nothing.
            return validationResults;
        }
    }
}
