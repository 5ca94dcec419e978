/*
 * Checks an Employment record field by field and adds a failure message for each broken rule. The
 * constructor registers all rules. Simple limits use built-in checks. Enum and range fields go to
 * the private Custom methods below, which report through context.AddFailure. Department, cost
 * centre, starter checklist and P45 are checked by their own nested validators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation.Extensions
{
    public class EmploymentValidator : AbstractValidator<Employment>
    {
        public EmploymentValidator()
        {
            // The format and length checks are inside DependentRules, so an empty tax code reports
            // only the "Please specify" message.
            RuleFor(employment => employment.Tax)
                .NotEmpty()
                .WithMessage("Please specify a 'Tax Code'.")
                .DependentRules(() =>
                {
                    RuleFor(employment => employment.Tax)
                        .Matches("^[A-Z0-9]+$")
                        .WithMessage("The field 'Tax Code' contains invalid characters.")
                        .MinimumLength(2)
                        .WithMessage(
                            "'Tax Code' must be a maximum of 8 characters and a minimum of 2 characters. You entered 1 character.")
                        .MaximumLength(8)
                        .WithMessage(
                            "'Tax Code' must be a maximum of 8 characters and a minimum of 2 characters. You entered {TotalLength} characters.");
                });

            // Both bounds are exclusive, and NotEmpty also rejects the default DateTime.
            RuleFor(employment => employment.StartDate)
                .GreaterThan(DateTime.MinValue.Date)
                .LessThan(DateTime.MaxValue.Date)
                .NotEmpty();

            RuleFor(employment => employment.WorksNumber).MaximumLength(50);

            RuleFor(e => e.Sensitivity)
                .Custom(ValidSensitivity);

            RuleFor(e => e.PaymentFrequency)
                .Custom(ValidPaymentFrequency);

            RuleFor(e => e.PaymentMethod)
                .Custom(ValidPaymentMethod);

            // Required only for directors; a NonDirector may leave it unset.
            RuleFor(e => e.DirectorshipStartDate)
                .NotEmpty().WithMessage("Please specify a 'Directorship Start Date'.")
                .When(e => e.DirectorStatus != Common.DirectorStatus.NonDirector);

            RuleFor(employment => employment.DirectorStatus)
                .Custom(ValidDirectorStatus);

            // WithMessage replaces the text of the Matches check only. The length checks keep
            // their default messages.
            RuleFor(e => e.RtiId)
                .MinimumLength(1)
                .MaximumLength(35)
                .Matches(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?]+$")
                .WithMessage("The field 'RTI ID' is invalid.");

            RuleFor(e => e.HasServices)
                .Custom(ValidServices);

            // The remaining properties delegate to nested validators, whose failures are added to
            // this result.
            RuleFor(e => e.Department)
                .SetValidator(new DepartmentValidator());

            RuleFor(e => e.CostCentre)
                .SetValidator(new CostCentreValidator());

            RuleFor(e => e.StarterChecklist)
                .SetValidator(new StarterChecklistValidator());

            RuleFor(e => e.P45)
                .SetValidator(new P45Validator());
        }

        private static void ValidSensitivity(short? value,
            ValidationContext<Employment> context)
        {
            // For a null value both comparisons are false, so null passes. For example, 10 fails
            // because 10 > 9, while 0 and 9 pass.
            if (value < 0 || value > 9)
            {
                context.AddFailure("The 'Sensitivity' must be between 0 and 9.");
            }
        }

        private static void ValidPaymentFrequency(Common.EmployeePaymentPeriod? value,
            ValidationContext<Employment> context)
        {
            // Only these five periods count as valid frequencies. A defined enum member outside
            // this set is still rejected.
            var validPaymentFrequency = new SortedSet<string>
            {
                Common.EmployeePaymentPeriod.Annually.ToString(),
                Common.EmployeePaymentPeriod.Weekly.ToString(),
                Common.EmployeePaymentPeriod.Fortnightly.ToString(),
                Common.EmployeePaymentPeriod.FourWeekly.ToString(),
                Common.EmployeePaymentPeriod.Monthly.ToString()
            };

            if (value == null)
            {
                context.AddFailure("'Payment Frequency' cannot be empty.");
                return;
            }

            // An undefined numeric value formats as digits, for example "42", so it never matches
            // a name in the set.
            var paymentFrequency = value.Value.ToString();

            if (!validPaymentFrequency.Contains(paymentFrequency))
            {
                context.AddFailure("The field 'Payment Frequency' is invalid.");
            }
        }

        private static void ValidPaymentMethod(Common.EmployeePaymentMethod? value,
            ValidationContext<Employment> context)
        {
            // Null gets its own message, separate from the "Unknown" message for an undefined
            // value.
            if (value == null)
            {
                context.AddFailure("'Payment Method' cannot be empty.");
            }
            else
            {
                Enum v = value;

                // IsDefined rejects out-of-range values made by casting a number to the enum type.
                if (v != null && !Enum.IsDefined(typeof(Common.EmployeePaymentMethod), v))
                {
                    context.AddFailure("Payment Method' is Unknown.");
                }
            }
        }

        private static void ValidServices(ICollection<Common.ServiceType> values,
            ValidationContext<Employment> context)
        {
            // A missing or empty list of services is valid.
            if (values == null || values.Count() == 0)
            {
                return;
            }

            foreach (var value in values)
            {
                if (!Enum.IsDefined(typeof(Common.ServiceType), value))
                {
                    context.AddFailure($"The service value { value } is invalid.");
                    // Stops at the first undefined service, so at most one failure is reported for
                    // the whole list.
                    return;
                }
            }
        }

        private static void ValidDirectorStatus(Common.DirectorStatus value,
            ValidationContext<Employment> context)
        {
            // Rejects any number cast to DirectorStatus that has no named member.
            if (!Enum.IsDefined(typeof(Common.DirectorStatus), value))
            {
                context.AddFailure("The field 'Director Status' is invalid.");
            }
        }
    }
}
