namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePaymentYTDEntity.
    /// </summary>
    public class EmployeePaymentYTDValidator : EmployeePaymentYTDValidatorInternal
    {
        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePaymentYTDValidatorInternal.ValidateEndOfTaxYear"/> so that Tax Year End is validated.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePaymentYTDEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeePaymentYTDEntity entity)
        {
            // The tax-year end date is read from the identifier, so a UID of another type is
            // reported as null.
            EmployeePaymentYTDIdentifier uid = entity.UID as EmployeePaymentYTDIdentifier;
            if (uid == null)
            {
                // One UID breach is reported and the rule stops, because there is no date left to
                // check.
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" });
                yield break;
            }

            // Which dates count as valid tax-year ends is decided entirely by
            // ValidationHelper.IsValidTaxYearEndDate.
            if (!ValidationHelper.IsValidTaxYearEndDate(uid.EndOfTaxYear))
            {
                yield return new ValidationResult(-1, string.Format(Resources.InvalidTaxYearEndDate, "EndOfTaxYear"), new string[] { "EndOfTaxYear" });
            }
        }
    }
}
