/*
 * Requires each employment of a leaver to have an end date that is set and that falls after its
 * start date.
 */
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation
{
	public class EmploymentLeaverValidator : AbstractValidator<Employment>
	{
		public EmploymentLeaverValidator()
		{
			RuleFor(employment => employment.EndDate)
				.GreaterThan(employment => employment.StartDate)
				.WithMessage("Leave date must be after start date")
				.NotEmpty();
		}
	}
}
