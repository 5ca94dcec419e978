namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for updating Address domain object in employees
    /// </summary>
    public class EmployeeUpdateAddressValidator : AbstractValidator<Address>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeUpdateAddressValidator" /> class.
        /// </summary>
        public EmployeeUpdateAddressValidator()
        {
            // NotEqual fails only for "" exactly. With null, every check passes. With "   ",
            // NotEqual passes and the + pattern also matches whitespace, so the value is accepted
            // here but rejected by AddressValidator's NotEmpty.
            this.RuleFor(address => address.Line1)
                .NotEqual(string.Empty)
                    .WithMessage("The field 'Address Line 1' must not be empty.")
                .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]+$")
                    .WithMessage("The field 'Address Line 1' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 1");

            // Same as Line1: null and whitespace-only values pass, and only "" is rejected.
            this.RuleFor(address => address.Line2)
                .NotEqual(string.Empty)
                    .WithMessage("The field 'Address Line 2' must not be empty.")
                .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]+$")
                    .WithMessage("The field 'Address Line 2' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 2");

            // These optional-line rules are identical to those in AddressValidator.
            this.RuleFor(address => address.Line3)
                    .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]*$")
                    .WithMessage("The field 'Address Line 3' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 3");

            this.RuleFor(address => address.Line4)
                .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]*$")
                    .WithMessage("The field 'Address Line 4' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 4");

            this.RuleFor(address => address.Line5)
                    .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]*$")
                    .WithMessage("The field 'Address Line 5' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 5");

            // The postcode rule matches AddressValidator, with empty text allowed and an
            // 8-character limit.
            this.RuleFor(address => address.Postcode)
                    .Matches("^[a-zA-Z0-9'\\-\\w\\s]*$")
                    .WithMessage("The field 'Postcode' contains invalid characters.")
                .MaximumLength(8);

            // Null passes, but empty text fails because the pattern needs a leading letter.
            this.RuleFor(address => address.Country)
                .Matches("^[A-Za-z].*")
                    .WithMessage("The field 'Country' contains invalid characters.");
        }
    }
}
