namespace SDK.DomainServices
{
    using SDK.DomainServices.Properties;
    using SDK.DomainServices.Interfaces;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Validates business rules for EmployeePensionEntity.
    /// </summary>
    public class EmployeePensionValidator : EmployeePensionValidatorInternal
    {
        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLeftScheme"/>
        /// so that the left scheme is on or after the joined scheme.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLeftScheme(EmployeePensionEntity entity)
        {
            // JoinedScheme lives on the identifier, so every date rule needs an identifier of this
            // type.
            EmployeePensionIdentifier uid = entity.UID as EmployeePensionIdentifier;
            if (uid == null)
            {
                // Unlike the loan and year-to-date rules, pension breaches carry the entity's UID
                // and Parent.
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" }, entity.UID, entity.Parent);
                yield break;
            }

            // A null LeftScheme passes, and a left date equal to the joined date passes; only a
            // strictly earlier date breaches.
            if (entity.LeftScheme.HasValue && entity.LeftScheme < uid.JoinedScheme)
            {
                yield return new ValidationResult(-1, Resources.DateLeftSchemeBeforeJoined, new string[] { "LeftScheme" }, entity.UID, entity.Parent);
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateJoinedScheme"/> so that a JoinedScheme date must have a value.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateJoinedScheme(EmployeePensionEntity entity)
        {
            EmployeePensionIdentifier uid = entity.UID as EmployeePensionIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" }, entity.UID, entity.Parent);
                yield break;
            }

            // DateTime.MinValue is treated as an unset JoinedScheme; any other date is accepted.
            if (uid.JoinedScheme == DateTime.MinValue)
            {
                yield return new ValidationResult(-1, "Invalid JoinedScheme", new string[] { "JoinedScheme" }, entity.UID, entity.Parent);
            }
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalAVCAmount"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalAVCAmount(EmployeePensionEntity entity)
        {
            // Yields nothing, so any AVC amount is accepted.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalAVCType"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalAVCType(EmployeePensionEntity entity)
        {
            // Yields nothing, so any AVC type is accepted.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalEmployerPercentageFixAmount"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalEmployerPercentageFixAmount(EmployeePensionEntity entity)
        {
            // Yields nothing, so any employer fixed amount is accepted.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalEmployerPercentageFixFlag"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalEmployerPercentageFixFlag(EmployeePensionEntity entity)
        {
            // Yields nothing, so the employer flag is never checked.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalEmployeePercentageFixAmount"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalEmployeePercentageFixAmount(EmployeePensionEntity entity)
        {
            // Yields nothing, so any employee fixed amount is accepted.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateLocalEmployeePercentageFixFlag"/> so that no validation is performed during this stage.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateLocalEmployeePercentageFixFlag(EmployeePensionEntity entity)
        {
            // Yields nothing, so the employee flag is never checked.
            yield break;
        }

        /// <summary>
        /// Implements the abstract validation on <see cref="EmployeePensionValidatorInternal.ValidateDeferredLeftScheme"/>
        /// so that the deferred left scheme is on or after the joined scheme.
        /// </summary>
        /// <param name="entity">The <see cref="EmployeePensionEntity"/> to be validated.</param>
        /// <returns>
        /// A collection of <see cref="ValidationResult"/> for the breaches of this rule. An empty collection indicates
        /// that no breaches have occurred.
        /// </returns>
        public override IEnumerable<ValidationResult> ValidateDeferredLeftScheme(EmployeePensionEntity entity)
        {
            // Needs the identifier for JoinedScheme; a null UID is reported here even if another
            // rule has already reported it.
            EmployeePensionIdentifier uid = entity.UID as EmployeePensionIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(-1, "UID cannot be null", new string[] { "UID" }, entity.UID, entity.Parent);
                yield break;
            }

            // Same day passes; only a deferred date strictly before the joined date breaches.
            // Example: joined 10 May, deferred 9 May breaches.
            if (entity.DeferredLeftScheme.HasValue && entity.DeferredLeftScheme < uid.JoinedScheme)
            {
                yield return new ValidationResult(-1, "DeferredLeftScheme should be on or after JoinedScheme.", new string[] { "DeferredLeftScheme" }, entity.UID, entity.Parent);
            }
        }
    }
}
