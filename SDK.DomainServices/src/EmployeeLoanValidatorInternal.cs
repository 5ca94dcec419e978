namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeLoanEntity.
    /// </summary>
    public abstract class EmployeeLoanValidatorInternal
    {
        /// <summary>
        /// Validates the uniqueness of <see cref="EmployeeLoanEntity.LoanReference"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLoanReference(EmployeeLoanEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeeLoanEntity.AmountPaidToDate"/> is less than or equal to <see cref="EmployeeLoanEntity.Amount"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateAmountPaidToDate(EmployeeLoanEntity entity);

        /// <summary>
        /// Validates the <see cref="EmployeeLoanEntity.LoanStatus"/> value:
        /// - If <see cref="EmployeeLoanEntity.CurrentAmountToPay"/> is greater than zero, the <see cref="EmployeeLoanEntity.LoanStatus"/> must equal <see cref="LoanStatus.Active"/>.
        /// - When there is no remaining amount outstanding, the <see cref="EmployeeLoanEntity.LoanStatus"/> must be Paid.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateLoanStatus(EmployeeLoanEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeeLoanEntity.CurrentAmountToPay"/> is less than or equal to <see cref="EmployeeLoanEntity.CurrentAmountDue"/>.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateCurrentAmountToPay(EmployeeLoanEntity entity);

        /// <summary>
        /// Validates that <see cref="EmployeeLoanEntity.CurrentAmountDue"/> is less than or equal to the amount remaining outstanding:
        /// - If <see cref="EmployeeLoanEntity.AmountPaidToDate"/> has a value then the remaining amount is the <see cref="EmployeeLoanEntity.Amount"/> minus <see cref="EmployeeLoanEntity.AmountPaidToDate"/>
        /// - If <see cref="EmployeeLoanEntity.AmountPaidToDate"/> has no value then the remaining amount is the <see cref="EmployeeLoanEntity.Amount"/>
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public abstract IEnumerable<ValidationResult> ValidateCurrentAmountDue(EmployeeLoanEntity entity);

        /// <summary>
        /// Provides scope for further validation after this entity has been created following the <see cref="ITransaction.AddRequest"/> call to the API. This
        /// method is called by the <see cref="Validate"/> method.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeLoanEntity entity, IEntityValidationContext validationContext)
        {
            // The base hook reports nothing; EmployeeLoanValidator also overrides it to yield
            // nothing.
            yield break;
        }

        /// <summary>
        /// Validate this <see cref="EmployeeLoanEntity"/> against all business rules.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public IEnumerable<ValidationResult> Validate(EmployeeLoanEntity entity, IEntityValidationContext validationContext)
        {
            // Results are collected eagerly, so each rule's iterator runs exactly once, in the
            // order below.
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // The ungated hook runs before every keyed rule, so its breaches lead the list.
            validationResults.AddRange(this.AdditionalValidation(entity, validationContext));

            // Each key string must match what callers pass to select rules; an unknown key simply
            // means the rule is skipped.
            if (validationContext.ShouldValidate("LoanReference"))
            {
                validationResults.AddRange(this.ValidateLoanReference(entity));
            }

            // The amount rules are independent of one another, so one loan can report several
            // breaches in a single pass.
            if (validationContext.ShouldValidate("AmountPaidToDate"))
            {
                validationResults.AddRange(this.ValidateAmountPaidToDate(entity));
            }

            // The status rule can itself add up to two breaches, one for payments on a non-active
            // loan and one for the outstanding-amount check.
            if (validationContext.ShouldValidate("LoanStatus"))
            {
                validationResults.AddRange(this.ValidateLoanStatus(entity));
            }

            // This rule compares the amount to pay with the amount due; the next rule compares the
            // amount due with what is left of the loan.
            if (validationContext.ShouldValidate("CurrentAmountToPay"))
            {
                validationResults.AddRange(this.ValidateCurrentAmountToPay(entity));
            }

            // Running both rules checks the chain from the amount to pay, through the amount due,
            // to the remainder owed.
            if (validationContext.ShouldValidate("CurrentAmountDue"))
            {
                validationResults.AddRange(this.ValidateCurrentAmountDue(entity));
            }

            // Returns an empty list, not null, when no rule finds a breach.
            return validationResults;
        }
    }
}
