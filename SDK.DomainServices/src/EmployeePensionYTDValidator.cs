namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeePensionYTDEntity.
    /// </summary>
    public class EmployeePensionYTDValidator : EmployeePensionYTDValidatorInternal
    {
        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionYTDValidatorInternal.ValidateEndOfTaxYear"/> so that Tax Year End is validated.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionYTDEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateEndOfTaxYear(EmployeePensionYTDEntity entity)
        {
            // The end date comes from the identifier; an identifier of another type is treated as
            // null.
            EmployeePensionYTDIdentifier uid = entity.UID as EmployeePensionYTDIdentifier;
            if (uid == null)
            {
                // The rule stops after reporting the missing UID, because there is no date left to
                // check.
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" });
                yield break;
            }

            // Whether a date is valid is decided by the shared helper, so this rule and the
            // payment year-to-date rule accept the same dates.
            if (!ValidationHelper.IsValidTaxYearEndDate(uid.EndOfTaxYear))
            {
                yield return new ValidationResult(-1, string.Format(Resources.InvalidTaxYearEndDate, "EndOfTaxYear"), new string[] { "EndOfTaxYear" });
            }
        }
    }
}
