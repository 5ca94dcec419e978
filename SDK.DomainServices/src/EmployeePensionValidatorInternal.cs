namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePensionEntity.
    /// </summary>
    public abstract class EmployeePensionValidatorInternal
    {
        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.JoinedScheme"/> has a value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateJoinedScheme(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LeftScheme"/> is greater than or equal to <see cref="EmployeePensionEntity.JoinedScheme"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLeftScheme(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalAVCAmount"/> has a valid value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalAVCAmount(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalAVCType"/> has a valid value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalAVCType(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalEmployerPercentageFixFlag"/> has a value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalEmployerPercentageFixFlag(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalEmployerPercentageFixAmount"/> has a valid value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalEmployerPercentageFixAmount(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalEmployeePercentageFixFlag"/> has a value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalEmployeePercentageFixFlag(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.LocalEmployeePercentageFixAmount"/> has a valid value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLocalEmployeePercentageFixAmount(EmployeePensionEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeePensionEntity.DeferredLeftScheme"/> is greater than or equal to <see cref="EmployeePensionEntity.JoinedScheme"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateDeferredLeftScheme(EmployeePensionEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeePensionEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeePensionValidator does not override it.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeePensionEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeePensionEntity entity, IEntityValidationContext validationContext)
        {
            // Results are collected eagerly, so the nine rules run once, in the order below.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // The ungated hook runs first, whatever rules the context selects.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // JoinedScheme is checked before the left dates that are compared with it, although
            // each rule reads the date independently.
            if (validationContext.ShouldValidate("JoinedScheme"))
            {
                validationResults.AddRange(this.ValidateJoinedScheme(entity));
            }

            // A null UID is reported by each rule that reads it, so JoinedScheme, LeftScheme and
            // DeferredLeftScheme can each add their own UID breach.
            if (validationContext.ShouldValidate("LeftScheme"))
            {
                validationResults.AddRange(this.ValidateLeftScheme(entity));
            }

            // The four amount and flag rules that follow yield nothing in
            // EmployeePensionValidator, so selecting them has no effect there.
            if (validationContext.ShouldValidate("LocalAVCAmount"))
            {
                validationResults.AddRange(this.ValidateLocalAVCAmount(entity));
            }

            if (validationContext.ShouldValidate("LocalAVCType"))
            {
                validationResults.AddRange(this.ValidateLocalAVCType(entity));
            }

            if (validationContext.ShouldValidate("LocalEmployerPercentageFixFlag"))
            {
                validationResults.AddRange(this.ValidateLocalEmployerPercentageFixFlag(entity));
            }

            if (validationContext.ShouldValidate("LocalEmployerPercentageFixAmount"))
            {
                validationResults.AddRange(this.ValidateLocalEmployerPercentageFixAmount(entity));
            }

            if (validationContext.ShouldValidate("LocalEmployeePercentageFixFlag"))
            {
                validationResults.AddRange(this.ValidateLocalEmployeePercentageFixFlag(entity));
            }

            if (validationContext.ShouldValidate("LocalEmployeePercentageFixAmount"))
            {
                validationResults.AddRange(this.ValidateLocalEmployeePercentageFixAmount(entity));
            }

            // DeferredLeftScheme uses the same on-or-after rule as LeftScheme, but only when it
            // has a value.
            if (validationContext.ShouldValidate("DeferredLeftScheme"))
            {
                validationResults.AddRange(this.ValidateDeferredLeftScheme(entity));
            }

            // An empty list means no selected rule found a breach.
            return validationResults;
        }
    }
}
