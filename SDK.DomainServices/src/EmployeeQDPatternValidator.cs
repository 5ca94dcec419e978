namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Validates business rules for EmployeeQDPatternEntity.
    /// </summary>
    public class EmployeeQDPatternValidator : EmployeeQDPatternValidatorInternal
    {
        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeeQDPatternValidatorInternal.ValidateSundayToSaturdayPattern"/>
        /// so that the days selected for qualifying days have a valid combination.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeeQDPatternEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateSundayToSaturdayPattern(EmployeeQDPatternEntity entity)
        {
            // Which day combinations are valid is decided by
            // ValidationHelper.IsValidSunToSatPattern; this rule only reports its result.
            if (!ValidationHelper.IsValidSunToSatPattern(entity.SundayToSaturdayPattern))
            {
                yield return new ValidationResult(-1, string.Format(Resources.InvalidWeekPattern, "SundayToSaturdayPattern"), new string[] { "SundayToSaturdayPattern" });
            }
        }
    }
}
