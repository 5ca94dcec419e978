/*
 * Leaver checks on a Person: every employment goes through EmploymentLeaverValidator, and both
 * names are checked.
 */
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation
{
	public class LeaverValidator : AbstractValidator<Person>
	{
		public LeaverValidator()
		{
			RuleForEach(person => person.Employments)
				.SetValidator(new EmploymentLeaverValidator());

			// Unlike the update rules, NotEmpty here also rejects null and whitespace-only names.
			// The rules do not stop at the first failure, so one name can report several errors.
			RuleFor(person => person.Forename)
				.NotEmpty()
				.Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$")
				.WithMessage("The field 'Forename' contains invalid characters.")
				.MaximumLength(30);

			RuleFor(person => person.Surname)
				.Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$")
				.WithMessage("The field 'Surname' contains invalid characters.")
				.MaximumLength(30)
				.NotEmpty();
		}
	}
}
