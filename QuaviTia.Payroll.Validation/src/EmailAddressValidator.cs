namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using FluentValidation.Validators;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for the EmailAddress domain object
    /// </summary>
    public class EmailAddressValidator : AbstractValidator<EmailAddress>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailAddressValidator" /> class.
        /// </summary>
        public EmailAddressValidator()
        {
            // AspNetCoreCompatible only requires a single "@" that is neither the first nor the
            // last character. "a@b" passes, while "@b" and "a@" fail.
            this.RuleFor(e => e.Value)
                .NotEmpty()
                    .WithMessage("The field 'Email Address' must not be empty.")
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                    .WithMessage("'Email Address' is not valid.");
        }
    }
}
