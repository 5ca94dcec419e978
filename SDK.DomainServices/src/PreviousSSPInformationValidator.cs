/*
 * Validates the two dates of a previous SSP information entity. A null value and DateTime.MinValue
 * are both treated as unset. A start date is rejected when there is no end date, or when the
 * inclusive span from start to end is under three days. The end-date check is called on every run
 * but yields nothing.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;

    public class PreviousSSPInformationValidator
    {
        public IEnumerable<ValidationResult> Validate(
            PreviousSSPInformationEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            if (validationContext.ShouldValidate(new[] { nameof(entity.EndOfPIW), nameof(entity.StartOfPIW) }))
            {
                results.AddRange(this.ValidateStartOfPIW(entity));
            }

            // Not gated by the context, and it yields nothing, so it never changes the result.
            results.AddRange(this.ValidateEndOfPIW(entity));

            return results;
        }

        public IEnumerable<ValidationResult> ValidateStartOfPIW(PreviousSSPInformationEntity entity)
        {
            // Both null and DateTime.MinValue count as "no end date" here.
            if(!entity.EndOfPIW.HasValue || entity.EndOfPIW.Value == DateTime.MinValue)
            {
                if (entity.StartOfPIW.HasValue)
                {
                    if (entity.StartOfPIW.Value != DateTime.MinValue)
                    {
                        yield return new ValidationResult(
                            (int)ValidationResultIds.PreviousSSPInformationEntityInvalidStartOfPIW,
                            "StartOfPIW should not be set when EndOfPIW is not set.",
                            new[]
                            {
                                nameof(entity.StartOfPIW)
                            });
                        // Stops after the first error. The span check below needs an end date
                        // anyway, so it could not add a second result.
                        yield break;
                    }
                }
            }

            if (entity.EndOfPIW.HasValue)
            {
                if (entity.EndOfPIW.Value != DateTime.MinValue)
                {
                    if (entity.StartOfPIW.HasValue)
                    {
                        if (entity.StartOfPIW.Value != DateTime.MinValue)
                        {
                            // The span is inclusive and counts fractional days. Start on the 1st
                            // and end on the 3rd gives 2 + 1 = 3, which passes. End on the 2nd
                            // gives 1 + 1 = 2, which fails. Any end before the start gives a
                            // negative span and also fails.
                            if ((entity.EndOfPIW.Value - entity.StartOfPIW.Value).TotalDays + 1 < 3)
                            {
                                yield return new ValidationResult(
                                    (int)ValidationResultIds.PreviousSSPInformationEntityStartOfPIWLessThanEndOfPIW,
                                    "StartOfPIW should be at least 3 days before EndOfPIW",
                                    new[]
                                    {
                                        nameof(entity.StartOfPIW)
                                    });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields no results.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateEndOfPIW(PreviousSSPInformationEntity entity)
        {
            yield break;
        }
    }
}
