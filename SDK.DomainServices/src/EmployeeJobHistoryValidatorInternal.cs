namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeJobHistoryEntity.
    /// </summary>
    public abstract class EmployeeJobHistoryValidatorInternal
    {
        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeJobHistoryEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeJobHistoryEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; because this entity has no named rules, an override
            // of this method is the only place its checks can be added.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeeJobHistoryEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeJobHistoryEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeeJobHistoryEntity entity, IEntityValidationContext validationContext)
        {
            // The list forces the hook's lazy iterator to run now, so the returned collection is
            // complete when Validate returns.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // This entity has no rule keys, so the validation context cannot turn this step off;
            // whatever the hook yields is always returned.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // With the base hook, the result is always an empty list, never null.
            return validationResults;
        }
    }
}
