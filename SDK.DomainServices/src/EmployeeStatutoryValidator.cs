/*
 * Date rules for statutory payment records, which the base class's Validate calls one by one; each
 * rule yields ValidationResult errors tagged with the field keys involved. Three of the rules
 * first cast entity.UID to EmployeeStatutoryIdentifier. When that fails, they yield a single "UID
 * cannot be null" error and stop, so PaymentType-specific rules only run once the type is known.
 * The remaining logic branches on PaymentType: a matching date for Adoption or SAP, ended-work
 * ordering for Maternity or Adoption, and return-to-work windows for Maternity and Paternity. Baby
 * delivered date and qualifying week have no rule.
 */
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeStatutoryValidator : EmployeeStatutoryValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateMatchingDate(EmployeeStatutoryEntity entity)
        {
            // The `as` cast gives null both when UID is null and when it is another type, so both
            // cases produce the same error.
            var uid = entity.UID as EmployeeStatutoryIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(ValidationSeverity.Error, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            // Any other payment type passes without a matching date.
            if (uid.PaymentType == StatutoryPaymentType.Adoption || uid.PaymentType == StatutoryPaymentType.SAP)
            {
                if (entity.MatchingDate == null)
                {
                    yield return new ValidationResult(ValidationSeverity.Error, "Matching date must be set", new[] {"MatchingDate"});
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateBabyDueDate(EmployeeStatutoryEntity entity)
        {
            // This date is required whatever the payment type, so no UID cast is done here.
            if (entity.BabyDueDate == null)
            {
                yield return new ValidationResult(ValidationSeverity.Error, "Baby due date must be set", new[] { "BabyDueDate" });
            }
        }

        public override IEnumerable<ValidationResult> ValidateBabyDeliveredDate(EmployeeStatutoryEntity entity)
        {
            // There is no rule for this field, so it always returns an empty sequence.
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateEndedWorkDate(EmployeeStatutoryEntity entity)
        {
            var uid = entity.UID as EmployeeStatutoryIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(ValidationSeverity.Error, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            if (uid.PaymentType == StatutoryPaymentType.Maternity || uid.PaymentType == StatutoryPaymentType.Adoption)
            {
                // If either date is missing the check is skipped; equal dates pass, because only
                // an ended-work date strictly after delivery fails.
                if (entity.BabyDeliveredDate != null && entity.EndedWorkDate != null)
                {
                    if (entity.EndedWorkDate.Value > entity.BabyDeliveredDate.Value)
                    {
                        yield return new ValidationResult(ValidationSeverity.Error, "Ended work date cannot be after baby delivered date", new[] { "BabyDeliveredDate", "EndedWorkDate" });
                    }
                }
            }
        }

        public override IEnumerable<ValidationResult> ValidateReturnedWorkDate(EmployeeStatutoryEntity entity)
        {
            var uid = entity.UID as EmployeeStatutoryIdentifier;
            if (uid == null)
            {
                yield return new ValidationResult(ValidationSeverity.Error, "UID cannot be null", new[] { "UID" });
                yield break;
            }

            // Payment types other than Maternity and Paternity fall through the switch with no
            // returned-work check.
            switch (uid.PaymentType)
            {
                // && binds tighter than ||, so the difference test after || is evaluated on its
                // own. Lifted nullable subtraction gives null when either date is missing, and
                // null < TimeSpan is false, so missing dates raise nothing. With both dates set,
                // the error fires whenever the gap is under 14 days: delivered 1 March and
                // returned 10 March (9 days) fails, while returned 15 March (14 days) passes.
                case StatutoryPaymentType.Maternity:
                    //Returned to work date must be at least two weeks after baby delivered date
                    if (entity.BabyDeliveredDate != null && entity.ReturnedWorkDate != null && entity.ReturnedWorkDate < entity.BabyDeliveredDate ||
                        (entity.ReturnedWorkDate - entity.BabyDeliveredDate) < System.TimeSpan.FromDays(14))
                        yield return new ValidationResult(ValidationSeverity.Error, "For SMP, returned to work date must be at least two weeks after baby delivered date", new[] { "BabyDeliveredDate", "ReturnedWorkDate" });
                    break;
                case StatutoryPaymentType.Paternity:
                    // Both paternity checks need both dates; without them nothing is yielded.
                    if (entity.BabyDeliveredDate != null && entity.ReturnedWorkDate != null)
                    {
                        //Returned to work date must be no more than 56 days after baby delivered date
                        if (entity.BabyDeliveredDate.Value.AddDays(56) < entity.ReturnedWorkDate.Value)
                        {
                            // The strict < lets day 56 itself pass: delivered 1 January plus 56
                            // days is 26 February, so returning 26 February passes and 27 February
                            // fails.
                            yield return new ValidationResult(ValidationSeverity.Error, "For SPP, returned to work date must be no more than 56 days after the baby delivered date", new[] { "BabyDeliveredDate", "ReturnedWorkDate" });
                        }

                        //Returned to work date must be no more than two weeks after leaving date
                        if (entity.EndedWorkDate != null)
                        {
                            // The window starts the day after work ended and runs 14 days from
                            // there. Ended 1 June gives 2 June, then a limit of 16 June, so
                            // returning 16 June passes and 17 June fails.
                            var tomorrow = entity.EndedWorkDate.Value.AddDays(1);
                            var dayInTwoWeeksTime = tomorrow.AddDays(14);

                            if (entity.ReturnedWorkDate.Value > dayInTwoWeeksTime)
                                yield return new ValidationResult(ValidationSeverity.Error,
                                    "For SPP, returned to work date must be no more than two weeks after the ended work date",
                                    new[] {"EndedWorkDate", "ReturnedWorkDate"});
                        }
                    }
                    break;

            }

        }

        public override IEnumerable<ValidationResult> ValidateQualifyingWeek(EmployeeStatutoryEntity entity)
        {
            // There is no rule for the qualifying week, so it yields nothing.
            yield break;
        }
    }
}
