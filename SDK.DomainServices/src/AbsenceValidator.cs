/*
 * Checks an absence entity against field-level rules and returns each failure as a
 * ValidationResult with a numeric code, a message and the property it concerns. The base class's
 * Validate method runs the AdditionalValidation hook, then calls each overridden per-property
 * check only when the validation context asks for that property, and gathers all yielded results
 * into one list.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using SDK.DomainServices.Properties;

namespace SDK.DomainServices
{
    public class AbsenceValidator : AbsenceValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateAbsenceStartDate(AbsenceEntity entity)
        {
            // The as-cast gives null both when UID is missing and when it is another identifier
            // type. Either way the check yields code -1 and stops, since the start date is read
            // from the identifier.
            var uid = entity.UID as AbsenceIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            // DateTime.MinValue is treated as an unset start date and reported as error 5047.
            if (uid.AbsenceStartDate == DateTime.MinValue)
            {
                yield return new ValidationResult(
                    5047,
                    Resources.InvalidAbsenceStartDate,
                    new[] { "AbsenceStartDate" });
            }
        }

        public override IEnumerable<ValidationResult> ValidateAbsenceEndDate(AbsenceEntity entity)
        {
            var uid = entity.UID as AbsenceIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            // Only an end date strictly before the start fails with 5048; an end equal to the
            // start passes. The message embeds the end date as text.
            if (entity.AbsenceEndDate < uid.AbsenceStartDate)
            {
                yield return new ValidationResult(5048,
                    string.Format(Resources.InvalidAbsenceEndDate, Convert.ToString(entity.AbsenceEndDate)),
                    new[] { "AbsenceEndDate" });
            }

        }

        public override IEnumerable<ValidationResult> ValidateHalfDayType(AbsenceEntity entity)
        {
            var uid = entity.UID as AbsenceIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            // Half-day rules apply only once a half-day type is chosen; then an undefined category
            // or the types Lieu, Au or ATB fail with 5049.
            if (uid.HalfDayType != AbsenceHalfDayType.Undefined)
            {
                if (entity.AbsCategory == AbsenceCategory.UNDEFINED || entity.AbsenceType == AbsenceType.Lieu || entity.AbsenceType == AbsenceType.Au || entity.AbsenceType == AbsenceType.ATB)
                {
                    yield return new ValidationResult(5049,
                        string.Format(Resources.InvalidAbsenceForHalfDay, "HalfDayType"), new[] { "HalfDayType" });
                }
            }
        }

        /// <summary>
        /// Unlike the three checks above, this one reads only the entity and needs no identifier.
        /// Its three tests are independent, so a permanent date plus a defined category plus
        /// EstimatedSickness yields both 5050 and 5051.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateDateSetPermanent(AbsenceEntity entity)
        {
            if (entity.DateSetPermanent.HasValue && (entity.AbsCategory != AbsenceCategory.UNDEFINED))
            {
                yield return new ValidationResult(5050,
                    string.Format(Resources.InvalidAbsencePermanentDate, "DateSetPermanent"), new[] { "DateSetPermanent" });
            }

            if (entity.DateSetPermanent.HasValue)
            {
                if (entity.AbsenceType == AbsenceType.EstimatedSickness || entity.AbsenceType == AbsenceType.PendingMaternity || entity.AbsenceType == AbsenceType.Bereavement)
                {
                    yield return new ValidationResult(5051,
                        string.Format(Resources.InvalidAbsencePending, "DateSetPermanent"), new[] { "DateSetPermanent" });
                }
            }

            // AbsenceFromWork, JuryService and ElectionDuties require a permanent date and fail
            // with 5052 without one.
            if (!entity.DateSetPermanent.HasValue)
            {
                if (entity.AbsenceType == AbsenceType.AbsenceFromWork || entity.AbsenceType == AbsenceType.JuryService || entity.AbsenceType == AbsenceType.ElectionDuties)
                {
                    yield return new ValidationResult(5052,
                        string.Format(Resources.MissingAbsencePermanentDate, "DateSetPermanent"), new[] { "DateSetPermanent" });
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateNumberOfHours(AbsenceEntity entity)
        {
            // Hours are rejected with 5053 only for a non-hourly absence with a positive count;
            // null or zero hours pass.
            if (entity.Hourly == false && entity.NumberOfHours != null && entity.NumberOfHours > 0)
            {
                yield return new ValidationResult(5053,
                    string.Format(Resources.InvalidAbsenceHours, "NumberOfHours"), new[] { "NumberOfHours" });
            }
        }
    }

    /// <summary>
    /// Validate fixes which checks run and in what order; subclasses supply the per-property rules
    /// and may extend AdditionalValidation.
    /// </summary>
    public abstract class AbsenceValidatorInternal
    {
        public abstract IEnumerable<ValidationResult> ValidateAbsenceStartDate(AbsenceEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateHalfDayType(AbsenceEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateAbsenceEndDate(AbsenceEntity entity);

        public abstract IEnumerable<ValidationResult> ValidateDateSetPermanent(AbsenceEntity entity);
        /// <summary>
        /// Yields nothing by default, and its results are collected whatever properties the context
        /// selects.
        /// </summary>
        public virtual IEnumerable<ValidationResult> AdditionalValidation(AbsenceEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }
        public abstract IEnumerable<ValidationResult> ValidateNumberOfHours(AbsenceEntity entity);

        /// <summary>
        /// Validate a Absence for a Employee in the domain
        /// </summary>
        /// <param name="entity">A Absence to validate</param>
        /// <param name="validationContext">The context containing the properties to be validated</param>
        /// <returns>A list of validation failure responses</returns>
        public IEnumerable<ValidationResult> Validate(AbsenceEntity entity, IEntityValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // AddRange enumerates each lazy iterator at once, so results keep call order: extra
            // rules, start date, half day, end date, permanent date, hours.
            validationResults.AddRange(AdditionalValidation(entity, validationContext));

            // With a missing UID, selecting start date, half day and end date together produces
            // three separate -1 results.
            if (validationContext.ShouldValidate("AbsenceStartDate"))
            {
                validationResults.AddRange(ValidateAbsenceStartDate(entity));
            }
            if (validationContext.ShouldValidate("HalfDayType"))
            {
                validationResults.AddRange(ValidateHalfDayType(entity));
            }
            if (validationContext.ShouldValidate("AbsenceEndDate"))
            {
                validationResults.AddRange(ValidateAbsenceEndDate(entity));
            }
            if (validationContext.ShouldValidate("DateSetPermanent"))
            {
                validationResults.AddRange(ValidateDateSetPermanent(entity));
            }
            if (validationContext.ShouldValidate("NumberOfHours"))
            {
                validationResults.AddRange(ValidateNumberOfHours(entity));
            }

            return validationResults;
        }
    }

}
