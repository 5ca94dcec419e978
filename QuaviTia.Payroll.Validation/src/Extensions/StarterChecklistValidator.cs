/*
 * Validates a StarterChecklist with FluentValidation. The start date must be set and must fall
 * strictly between the earliest and latest representable days. The statement and the student loan
 * plan type must each be a named member of their enum.
 */
using FluentValidation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Validation.Extensions
{
    public class StarterChecklistValidator : AbstractValidator<StarterChecklist>
    {
        public StarterChecklistValidator()
        {
            // NotEmpty fails on default(DateTime), so an unset date gets the empty message rather
            // than the invalid one.
            RuleFor(checklist => checklist.NewEmploymentStartDate)
                .NotEmpty().WithMessage("'Start Date' must not be empty.")
                .GreaterThan(new DateTime().Date).WithMessage("The field 'Start Date' is not valid.")
                .LessThan(DateTime.MaxValue.Date).WithMessage("The field 'Start Date' is not valid.");

            RuleFor(checklist => checklist.Statement).Custom(ValidStatement);
            RuleFor(checklist => checklist.StudentLoanPlanType).Custom(ValidStudentLoanPlanType);
        }

        private static void ValidStatement(Statements value, ValidationContext<StarterChecklist> context)
        {
            // Enum.IsDefined rejects integers cast into the enum that match no named member, which
            // the enum type alone does not prevent.
            if (!Enum.IsDefined(typeof(Statements), value))
            { 
                context.AddFailure("The field 'Statements' is invalid.");
            }
        }

        private static void ValidStudentLoanPlanType(StudentLoanPlanType value, ValidationContext<StarterChecklist> context)
        {
            // The same named-member check as ValidStatement, with its own message.
            if (!Enum.IsDefined(typeof(StudentLoanPlanType), value))
            {
                context.AddFailure("The field 'Student Loan Plan Type' is invalid.");
            }
        }
    }
}
