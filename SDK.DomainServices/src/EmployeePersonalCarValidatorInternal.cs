namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePersonalCarEntity.
    /// </summary>
    public abstract class EmployeePersonalCarValidatorInternal
    {
        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePersonalCarEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeePersonalCarEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeePersonalCarValidator does not override it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeePersonalCarEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePersonalCarEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeePersonalCarEntity entity, IEntityValidationContext validationContext)
        {
            // Results are materialised into a list so that the hook runs once, when Validate is
            // called.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // This is the only check for this entity, and the context cannot turn it off.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Always an empty list while the hook yields nothing.
            return validationResults;
        }
    }
}
