namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeLoanEntity.
    /// </summary>
    public class EmployeeLoanValidator : EmployeeLoanValidatorInternal
    {
        /// <summary>
        /// Overrides <see cref="EmployeeLoanValidatorInternal.AdditionalValidation(EmployeeLoanEntity, IEntityValidationContext)"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> on which validation is to be performed.</param>
        /// <param name="validationContext">The validation context to supply information about the overall validation operation.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> AdditionalValidation(EmployeeLoanEntity entity, IEntityValidationContext validationContext)
        {
            // Yields nothing, so a loan is judged only by the keyed rules that the context
            // selects.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeLoanValidatorInternal.ValidateLoanReference(EmployeeLoanEntity)"/> so that the loan reference is validated.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLoanReference(EmployeeLoanEntity entity)
        {
            // The loan reference lives on the identifier, not the entity; a UID of another
            // identifier type is treated like a missing one.
            EmployeeLoanIdentifier uid = entity.UID as EmployeeLoanIdentifier;
            if (uid == null)
            {
                // With no usable identifier there is no reference to check, so one UID breach is
                // reported and the rule stops.
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" });
                yield break;
            }

            // A reference of zero is taken as unset and rejected; any non-zero value passes,
            // because this rule does not check uniqueness.
            if (uid.LoanReference == 0)
            {
                // The resource message is filled with the value, the field name and the table
                // name, in that order.
                yield return new ValidationResult(-1, string.Format(Resources.InvalidReference, uid.LoanReference, "LoanReference", "sgtbl_employeeloan"), new string[] { "LoanReference" });
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeLoanValidatorInternal.ValidateAmountPaidToDate(EmployeeLoanEntity)"/> so that the amount paid to date does not exceed the amount.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateAmountPaidToDate(EmployeeLoanEntity entity)
        {
            // && binds tighter than ||, so this reads as (paid > 0 and no Amount) or (paid >
            // Amount). Lifted comparisons with null are false, so a null AmountPaidToDate never
            // breaches. Example: Amount 500, paid 600 breaches; Amount 500, paid 500 passes.
            if (entity.AmountPaidToDate > 0 && !entity.Amount.HasValue || entity.AmountPaidToDate > entity.Amount)
            {
                yield return new ValidationResult(-1, "Amount Paid To Date for a loan cannot exceed the total amount owed.", new string[] { "AmountPaidToDate" });
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeLoanValidatorInternal.ValidateLoanStatus(EmployeeLoanEntity)"/> so that the loan status matches the amounts.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLoanStatus(EmployeeLoanEntity entity)
        {
            // Lifted comparisons treat a null amount as not greater than zero, so only a positive
            // amount due or amount to pay on a loan that is not Active breaches here.
            if (entity.LoanStatus != LoanStatus.Active && (entity.CurrentAmountDue > 0 || entity.CurrentAmountToPay > 0))
            {
                yield return new ValidationResult(-1, "Cannot make payments against a loan which is not active.", new string[] { "LoanStatus" });
            }

            // A missing Amount or AmountPaidToDate counts as still outstanding. Example: Amount
            // 500, paid 300 is outstanding, so the loan must not be Paid.
            if (!entity.Amount.HasValue || !entity.AmountPaidToDate.HasValue || entity.AmountPaidToDate < entity.Amount)
            {
                if (entity.LoanStatus == LoanStatus.Paid)
                {
                    yield return new ValidationResult(-1, "A loan with an outstanding amount can only be marked as Active or Written Off.", new string[] { "LoanStatus" });
                }

                // The rule stops here for an outstanding loan, so the Paid requirement below
                // applies only when both amounts are set and paid is at least Amount.
                yield break;
            }

            // Reached only when both amounts have values and AmountPaidToDate is at least Amount,
            // for example 500 of 500.
            if (entity.LoanStatus != LoanStatus.Paid)
            {
                yield return new ValidationResult(-1, "A loan with no remaining amount outstanding must be marked as Paid.", new string[] { "LoanStatus" });
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeLoanValidatorInternal.ValidateCurrentAmountToPay"/> so that the amount to pay does not exceed the amount due.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateCurrentAmountToPay(EmployeeLoanEntity entity)
        {
            // Both amounts are nullable; a null amount due, or an amount to pay of zero or less,
            // never breaches. Example: due 100, to pay 150 breaches.
            if (entity.CurrentAmountDue.HasValue && entity.CurrentAmountToPay > 0 && (entity.CurrentAmountDue < entity.CurrentAmountToPay))
            {
                yield return new ValidationResult(-1, "Amount Paid for a loan cannot exceed the amount due.", new string[] { "CurrentAmountDue" });
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeLoanValidatorInternal.ValidateCurrentAmountDue(EmployeeLoanEntity)"/> so that the amount due does not exceed the remainder owed.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeLoanEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateCurrentAmountDue(EmployeeLoanEntity entity)
        {
            // Only applies when a positive amount due and an Amount are both set. The remainder is
            // Amount when nothing has been paid, else Amount minus AmountPaidToDate. Example:
            // Amount 1000, paid 400 gives a remainder of 600, so a due of 700 breaches.
            if (entity.CurrentAmountDue > 0 && entity.Amount.HasValue &&
                (!entity.AmountPaidToDate.HasValue && entity.CurrentAmountDue > entity.Amount ||
                entity.AmountPaidToDate.HasValue && entity.CurrentAmountDue > entity.Amount - entity.AmountPaidToDate))
            {
                yield return new ValidationResult(-1, "Amount To Pay for a loan cannot exceed the remainder owed.", new string[] { "CurrentAmountDue" });
            }
        }
    }
}
