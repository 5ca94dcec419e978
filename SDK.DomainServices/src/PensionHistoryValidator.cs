/*
 * Implements the process date rule for pension history: a set ProcessDate must not precede the
 * JoinedScheme date carried on the entity's PensionHistoryIdentifier.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PensionHistoryValidator : PensionHistoryValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateProcessDate(PensionHistoryEntity entity)
        {
            // An unset ProcessDate skips every check, including the UID check, so such an entity
            // yields no results.
            if (entity.ProcessDate == DateTime.MinValue)
            {
                yield break;
            }

            // A UID of another type also fails this pattern and gets the null message; a
            // JoinedScheme of MinValue skips the comparison.
            if (!(entity.UID is PensionHistoryIdentifier id))
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, "UID cannot be null", new[] { nameof(entity.UID) });
            }
            else if (entity.ProcessDate != DateTime.MinValue && id.JoinedScheme != DateTime.MinValue && entity.ProcessDate < id.JoinedScheme)
            {
                yield return new ValidationResult(ValidationSeverities.CriticalError, "ProcessDate should be after the JoinedSchemeDate.", new[] { nameof(entity.ProcessDate) });
            }
        }
    }
}
