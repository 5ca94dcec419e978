/*
 * Validates a Person with FluentValidation. The constructor registers rules for names, gender,
 * marital status, email addresses, birth date, NI number and category, and a conditional student
 * loan start date, and passes each employment, bank account, telephone and address item to its own
 * validator. Custom checks are private static methods that add failures to the shared
 * ValidationContext rather than returning a result. GetStudentLoanPlanType decides when the
 * student loan rule applies by looking first at the first employment's starter form and then at
 * the person's own loan record.
 */
using FluentValidation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Validation.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuaviTia.Payroll.Validation
{
    public class PersonValidator : AbstractValidator<Person>
    {
        public PersonValidator()
        {
            // The pattern allows letters, digits, whitespace and a fixed set of punctuation. Each
            // group is optional, so an empty string also matches and only NotEmpty catches
            // emptiness.
            RuleFor(person => person.Title).Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$").WithMessage("The field 'Title' contains invalid characters.").MaximumLength(10).NotEmpty();

            RuleFor(person => person.Forename).NotEmpty().Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$").WithMessage("The field 'Forename' contains invalid characters.").
                MaximumLength(30);

            RuleFor(person => person.Surname).Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$").WithMessage("The field 'Surname' contains invalid characters.").
                MaximumLength(30).NotEmpty();

            // With no NotEmpty rule, an empty previous surname passes every rule here.
            RuleFor(person => person.PreviousSurname).Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$").WithMessage("The field 'Previous Surname' contains invalid characters.").
                MaximumLength(30);

            // ValidGender reports null and undefined values with separate messages.
            RuleFor(person => person.Gender).Custom(ValidGender);

            RuleFor(person => person.MaritalStatus).Custom(ValidMaritalStatus);

            // The bounds are computed once, when the validator is built, so a validator kept past
            // midnight still uses its construction day as the latest allowed birth date.
            var now = DateTime.Now;
            DateTime startTime = new DateTime(1899, 12, 31);
            DateTime endTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            RuleFor(person => person.EmailAddresses).NotEmpty().WithMessage("'Email addresses' must be not be empty.");
            RuleForEach(person => person.EmailAddresses).SetValidator(new EmailAddressValidator());

            RuleFor(person => person.DateOfBirth)
                .GreaterThan(startTime).WithMessage($"'Date of Birth' must be after {startTime.ToShortDateString()}.")
                .LessThanOrEqualTo(endTime).WithMessage("'Date of Birth' cannot be in the future.")
                .NotEmpty().WithMessage("'Date of Birth' must be set.");

            // The pattern accepts an optional two-letter prefix, six digits and an optional suffix
            // from A–D, F or M, or an empty string. For example, "AB123456C" and "123456" both
            // match, and the custom checks then test the prefix or the leading digits.
            RuleFor(person => person.NiNumber).NotEmpty().WithMessage("'NI Number' must not be empty.")
                .Matches(@"^(([A-CEGHJ-PR-TW-Z]{1}[A-CEGHJ-NPR-TW-Z]{1})?[0-9]{6}[A-DFM]{0,1})?$").WithMessage("The field 'NI Number' is invalid.").Custom(ValidNiPrefix).Custom(ValidTemporaryNiDate);

            RuleFor(person => person.NiCategory).Custom(ValidNiCategory);

            var plan4StartDate = new DateTime(2021, 4, 6);

            // ApplyConditionTo.AllValidators makes the start-date check run only for Plan4, and
            // the message is attached to that check.
            RuleFor(person => person.StudentLoan.StartDate).GreaterThanOrEqualTo(plan4StartDate)
                .When(person => GetStudentLoanPlanType(person) == StudentLoanPlanType.Plan4, ApplyConditionTo.AllValidators)
                .WithMessage($"'Student Loan: Start Date' must be greater than {plan4StartDate.ToShortDateString()}");

            RuleForEach(person => person.Employments).SetValidator(new EmploymentValidator());
            RuleForEach(person => person.BankAccounts).SetValidator(new BankAccountValidator());
            RuleForEach(person => person.TelephoneNumbers).SetValidator(new TelephoneNumberValidator());
            RuleForEach(person => person.Addresses).SetValidator(new AddressValidator());
        }

        /// <summary>
        /// Returns null when the person has no student loan. Otherwise it takes the plan from the
        /// first employment's P45 or starter checklist, chosen by StartingWorkForm, and falls back
        /// to the person's own StudentLoan plan when neither applies or there is no employment.
        /// </summary>
        private static StudentLoanPlanType? GetStudentLoanPlanType(Person person)
        {
            if (!person.HasStudentLoan)
            {
                return null;
            }

            var employment = person.Employments.FirstOrDefault();
            if (employment != null)
            {
                if (employment.StartingWorkForm == StartingWorkForm.P45 && employment.P45 != null)
                {
                    return employment.P45.StudentLoanPlanType;
                }

                if (employment.StartingWorkForm == StartingWorkForm.NoP45 && employment.StarterChecklist != null)
                {
                    return employment.StarterChecklist.StudentLoanPlanType;
                }
            }

            return person.StudentLoan?.PlanTypes;
        }

        private static void ValidNiPrefix(string value, ValidationContext<Person> context)
        {
            // A value whose first two characters are in this set gets a failure; other prefixes
            // pass this check.
            ISet<string> validNiPrefixes = new SortedSet<string> { "BG", "GB", "TN", "NT", "KN", "NK", "ZZ" };

            // Values that start with a digit, such as the six-digit temporary form, skip this
            // check because their first character is not upper case.
            if (!string.IsNullOrEmpty(value) && char.IsUpper(value.First()) && value.Length >= 2)
            {
                if (validNiPrefixes.Contains(value.Substring(0, 2)))
                {
                    context.AddFailure("The 'NI Number' prefix is invalid.");
                }
            }
        }

        private static void ValidTemporaryNiDate(string value, ValidationContext<Person> context)
        {
            // Only values that begin with a digit are treated as temporary numbers whose first six
            // digits form a ddMMyy date.
            if (!string.IsNullOrEmpty(value) && char.IsDigit(value.First()))
            {
                try
                {
                    // ParseExact throws on an impossible date such as "310299", and Substring
                    // throws on values shorter than six characters. The catch turns both into the
                    // same failure, while "311299" parses.
                    DateTime.ParseExact(value.Substring(0, 6), "ddMMyy", CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    context.AddFailure("'Temporary NI date' is invalid.");
                }
            }
        }

        private static void ValidNiCategory(NiCategory value, ValidationContext<Person> context)
        {
            // Catches integers cast into NiCategory that have no named member.
            if (!Enum.IsDefined(typeof(NiCategory), (NiCategory)value))
            {
                context.AddFailure("'NI Category' is Unknown.");
            }
        }

        private static void ValidGender(Gender? value, ValidationContext<Person> context)
        {
            // Returning here stops a null gender from also being reported as unknown.
            if (value == null)
            {
                context.AddFailure("'Gender' cannot be empty.");
                return;
            }

            if (value is Enum gender && !Enum.IsDefined(typeof(Gender), gender))
            {
                context.AddFailure("'Gender' is Unknown.");
            }
        }

        private static void ValidMaritalStatus(MaritalStatus? value, ValidationContext<Person> context)
        {
            if (value == null)
            {
                context.AddFailure("'Marital Status' cannot be empty.");
                return;
            }

            // Same two-step check as ValidGender: null gives the empty message and stops, and an
            // undefined value gives the unknown message.
            if (value is Enum maritalStatus && !Enum.IsDefined(typeof(MaritalStatus), maritalStatus))
            {
                context.AddFailure("'Marital Status' is Unknown.");
            }
        }
    }

}
