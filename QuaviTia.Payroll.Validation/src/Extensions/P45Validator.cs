/*
 * Checks a P45 with FluentValidation rules declared in its constructor, and every rule runs, so
 * one call can report several failures. Dates are held inside the DateTime extremes and amounts
 * inside the double extremes. The two enum fields go through private static methods that add a
 * failure to the context when the value names no member. The previous tax code's format rules run
 * only after it is known to be non-empty.
 */
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;
using System;


namespace QuaviTia.Payroll.Validation.Extensions
{
    /// <summary>
    /// Validates the P45 leaver certificate; the employment validator runs it on Employment.P45.
    /// </summary>
    public class P45Validator : AbstractValidator<P45>
    {
        /// <summary>
        /// Rules are only declared here; FluentValidation runs them, in the order listed, when
        /// Validate is called on this instance.
        /// </summary>
        public P45Validator()
        {
            // NotEmpty rejects a default date; the range checks then exclude both DateTime
            // extremes.
            RuleFor(p45 => p45.NewEmploymentStartDate)
            .NotEmpty()
            .WithMessage(
                "'Start Date' must not be empty.")
            .GreaterThan(DateTime.MinValue.Date)
            .WithMessage("The field 'Start Date' is not valid.")
            .LessThan(DateTime.MaxValue.Date)
            .WithMessage("The field 'Start Date' is not valid.");

            // Custom hands the property value and the context to the method, which adds any
            // failure itself rather than returning a result.
            RuleFor(p45 => p45.Statement)
                .Custom(ValidStatement);

            RuleFor(p45 => p45.StudentLoanPlanType)
                .Custom(ValidStudentLoanPlanType);

            // No NotEmpty, so this date is checked only against the DateTime extremes.
            RuleFor(p45 => p45.PreviousEmploymentEndDate)
            .GreaterThan(DateTime.MinValue.Date)
            .WithMessage("The field 'Previous Employment End Date' is not valid.")
            .LessThan(DateTime.MaxValue.Date)
            .WithMessage("The field 'Previous Employment End Date' is not valid.");

            // Rejects only the two double extremes, so an ordinary negative value passes; NaN
            // compares false with both limits and fails both rules.
            RuleFor(p45 => p45.P45Gross)
                .GreaterThan(double.MinValue)
                .WithMessage("The field 'P45 Gross' is less than the maximum allowed value.")
                .LessThan(double.MaxValue)
                .WithMessage("The field 'P45 Gross' is greater than the minimum allowed value.");

            RuleFor(p45 => p45.P45Tax)
                .GreaterThan(double.MinValue)
                .WithMessage("The field 'P45 Tax' is less than the maximum allowed value.")
                .LessThan(double.MaxValue)
                .WithMessage("The field 'P45 Tax' is greater than the minimum allowed value.");

            // DependentRules runs the format checks only when NotEmpty passed, so a null or empty
            // code yields just the one "Please specify" message.
            RuleFor(p45 => p45.PreviousEmploymentTaxCode)
                .NotEmpty()
                .WithMessage("Please specify a 'Previous Employment Tax Code'.")
                .DependentRules(() =>
                {
                    // The three checks do not stop each other: "a" fails both Matches and
                    // MinimumLength, "1257L" passes all three, and "123456789" fails only
                    // MaximumLength, with TotalLength filled in as 9.
                    RuleFor(p45 => p45.PreviousEmploymentTaxCode)
                        .Matches("^[A-Z0-9]+$")
                        .WithMessage("The field 'Previous Employment Tax Code' contains invalid characters.")
                        .MinimumLength(2)
                        .WithMessage(
                            "'Previous Employment Tax Code' must be a maximum of 8 characters and a minimum of 2 characters. You entered 1 character.")
                        .MaximumLength(8)
                        .WithMessage(
                            "'Previous Employment Tax Code' must be a maximum of 8 characters and a minimum of 2 characters. You entered {TotalLength} characters.");
                });

            // Exactly three digits; Matches in FluentValidation skips null, so a missing district
            // passes.
            RuleFor(p45 => p45.PreviousEmploymentTaxDistrict)
                .Matches("^[0-9]{3}$")
                .WithMessage("The 'Previous Employment Tax District' contains invalid characters.");

            // Allows up to ten uppercase letters or digits; the zero lower bound lets an empty
            // string match, while lowercase input such as "ab12" fails.
            RuleFor(p45 => p45.PreviousEmploymentTaxReference)
                .Matches("^[0-9A-Z]{0,10}$")
                .WithMessage("The 'Previous Employment Tax District' contains invalid characters.");
        }

        private static void ValidStatement(Common.Statements value,
            ValidationContext<P45> context)
        {
            // Enum.IsDefined catches an integer cast into the enum that names no member, which the
            // typed parameter alone would let through.
            if (!Enum.IsDefined(typeof(Common.Statements), value))
            {
                context.AddFailure("The field 'Statements' is invalid.");
            }
        }

        private static void ValidStudentLoanPlanType(Common.StudentLoanPlanType value,
            ValidationContext<P45> context)
        {
            // Same member check as ValidStatement, applied to the student loan plan type.
            if (!Enum.IsDefined(typeof(Common.StudentLoanPlanType), value))
            {
                context.AddFailure("The field 'Student Loan Plan Type' is invalid.");
            }
        }
    }
}
