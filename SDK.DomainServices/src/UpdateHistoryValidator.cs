/*
 * Overrides each abstract rule method of UpdateHistoryValidatorInternal, whose Validate calls one
 * rule per member name that the validation context allows and gathers the results into a list.
 * Each rule is an iterator that yields ValidationResult objects with code -1, a message and the
 * checked member's name. Date rules treat DateTime.MinValue like a missing value and cross-check
 * EndPIWDate, StartPIWDate, ProcessDate, PeriodStart and PeriodEnd. Format rules pass the value to
 * ValidationHelper, and the tax week, month and year-start rules yield nothing.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// A business logic validator for UpdateHistoryEntity business entity.
    /// </summary>
    public class UpdateHistoryValidator : UpdateHistoryValidatorInternal
    {

        /// <summary>
        /// Yields nothing when ProcessDate is MinValue or EndPIWDate is null or MinValue. The
        /// comparison is strict, so an EndPIWDate equal to ProcessDate passes, while one even a
        /// minute later fails.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateEndPIWDate(UpdateHistoryEntity entity)
        {
            if (entity.ProcessDate != DateTime.MinValue)
            {
                if (entity.EndPIWDate.HasValue)
                {
                    if (entity.EndPIWDate.HasValue && entity.EndPIWDate.Value != DateTime.MinValue)
                    {
                        if (entity.EndPIWDate.HasValue && (entity.EndPIWDate.Value > entity.ProcessDate))
                        {
                            yield return new ValidationResult(-1, "EndPIWDate should be on or before ProcessedDate.", new[] { nameof(entity.EndPIWDate) });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two checks run in sequence: StartPIWDate may only be set when EndPIWDate is set, and if
        /// both are set they must be at least three days apart.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateStartPIWDate(UpdateHistoryEntity entity)
        {
            // EndPIWDate counts as unset when it is null or MinValue. A StartPIWDate that is
            // non-null and not MinValue is then an error, and yield break ends the sequence so
            // only one result is produced.
            if ((!entity.EndPIWDate.HasValue || ((entity.EndPIWDate.HasValue && entity.EndPIWDate.Value == DateTime.MinValue))))
            {
                if (entity.StartPIWDate.HasValue)
                {
                    if (entity.StartPIWDate.HasValue && entity.StartPIWDate.Value != DateTime.MinValue)
                    {
                        yield return new ValidationResult(-1,                            "StartPIWDate should not be set when EndPIWDate is not set.", new[] { nameof(entity.StartPIWDate) });
                        yield break;
                    }
                }
            }

            if (entity.EndPIWDate.HasValue)
            {
                if (entity.EndPIWDate.HasValue && entity.EndPIWDate.Value != DateTime.MinValue)
                {
                    if (entity.StartPIWDate.HasValue)
                    {
                        if (entity.StartPIWDate.HasValue && entity.StartPIWDate.Value != DateTime.MinValue)
                        {
                            // TotalDays includes the time of day. For example, EndPIWDate on the
                            // 10th at midnight against StartPIWDate on the 7th at noon gives 2.5
                            // days and fails. A start on the 7th at midnight gives 3.0 and passes,
                            // and a start after the end gives a negative value and also fails.
                            if (((TimeSpan)(entity.EndPIWDate.Value - entity.StartPIWDate.Value)).TotalDays < 3)
                            {
                                yield return new ValidationResult(-1, "StartPIWDate should be at least 3 days before EndPIWDate", new[] { nameof(entity.StartPIWDate) });
                            }
                        }
                    }
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateProcessDate(UpdateHistoryEntity entity)
        {
            //Only validate if the period start, the period end and the process date have been set.
            if (entity.PeriodEnd != DateTime.MinValue && entity.PeriodStart != DateTime.MinValue && entity.ProcessDate != DateTime.MinValue)
            {
                // A result is produced only when the helper rejects the date and the date also
                // lies strictly outside PeriodStart to PeriodEnd. A ProcessDate equal to either
                // bound never yields an error here.
                if(!ValidationHelper.IsValidProcessDate(entity.ProcessDate, entity.PeriodStart, entity.PeriodEnd))
                {
                    if (entity.ProcessDate < entity.PeriodStart || entity.ProcessDate > entity.PeriodEnd)
                    {
                        yield return new ValidationResult(-1, "ProcessDate should fall between the PeriodStart and PeriodEnd dates.", new[] { nameof(entity.ProcessDate) });
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns an empty sequence, so Validate adds nothing for this member; the same applies to
        /// TaxMonth and TaxYearStart below.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateTaxWeek(UpdateHistoryEntity entity)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateTaxMonth(UpdateHistoryEntity entity)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateTaxYearStart(UpdateHistoryEntity entity)
        {
            yield break;

        }

        public override IEnumerable<ValidationResult> ValidateSCONRef(UpdateHistoryEntity entity)
        {
            // A null or empty SCONRef skips the check. Unlike the tax code and NI messages, this
            // message formats the SCONRef value itself rather than the member name.
            if (!string.IsNullOrEmpty(entity.SCONRef) && !ValidationHelper.IsValidSCON(entity.SCONRef))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidSCON, entity.SCONRef), new[] { nameof(entity.SCONRef) });
            }
        }

        public override IEnumerable<ValidationResult> ValidateTaxCode(UpdateHistoryEntity entity)
        {
            // TaxCode goes to the helper unconditionally, so whether an empty or null code passes
            // is decided by ValidationHelper.IsValidTaxCode.
            if (!ValidationHelper.IsValidTaxCode(entity.TaxCode))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidTaxCode, nameof(entity.TaxCode)), new[] { nameof(entity.TaxCode) });
            }
        }
        /// <summary>
        /// The current NI category and the three previous director categories share one helper and
        /// one resource message, which differs only in the member name formatted into it and
        /// attached to the result.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateNICategory(UpdateHistoryEntity entity)
        {
            if (!ValidationHelper.IsValidNICat(entity.NICategory))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidNICategory, nameof(entity.NICategory)), new[] { nameof(entity.NICategory) });
            }
        }
        public override IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious1(UpdateHistoryEntity entity)
        {
            if (!ValidationHelper.IsValidNICat(entity.DirectorNICategoryPrevious1))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidNICategory, nameof(entity.DirectorNICategoryPrevious1)), new[] { nameof(entity.DirectorNICategoryPrevious1) });
            }
        }
        public override IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious2(UpdateHistoryEntity entity)
        {
            if (!ValidationHelper.IsValidNICat(entity.DirectorNICategoryPrevious2))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidNICategory, nameof(entity.DirectorNICategoryPrevious2)), new[] { nameof(entity.DirectorNICategoryPrevious2) });
            }
        }
        public override IEnumerable<ValidationResult> ValidateDirectorNICategoryPrevious3(UpdateHistoryEntity entity)
        {
            if (!ValidationHelper.IsValidNICat(entity.DirectorNICategoryPrevious3))
            {
                yield return new ValidationResult(-1, string.Format(SDK.DomainServices.Properties.Resources.InvalidNICategory, nameof(entity.DirectorNICategoryPrevious3)), new[] { nameof(entity.DirectorNICategoryPrevious3) });
            }
        }
    }
}
