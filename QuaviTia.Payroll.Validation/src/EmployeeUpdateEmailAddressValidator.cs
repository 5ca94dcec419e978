namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using FluentValidation.Validators;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for Email Address of Employee domain object/>
    /// </summary>
    public class EmployeeUpdateEmailAddressValidator : AbstractValidator<EmailAddress>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeUpdateEmailAddressValidator" /> class.
        /// </summary>
        public EmployeeUpdateEmailAddressValidator()
        {
            // Unlike EmailAddressValidator, null is accepted here and only "" is rejected.
            // Whitespace passes NotEqual but then fails the "@" check.
            this.RuleFor(e => e.Value)
                .NotEqual(string.Empty)
                    .WithMessage("The field 'Email Address' must not be empty.")
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                    .WithMessage("'Email Address' is not valid.");
        }
    }
}
