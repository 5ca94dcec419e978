/*
 * Defines the FluentValidation rules for an Address: two required lines, three optional lines, a
 * postcode and a country. Each rule checks for allowed characters, and the lines and the postcode
 * also have a length limit. Each property has its own rule chain, and all failing checks in a
 * chain are reported under the default cascade.
 */
namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for the Address domain object
    /// </summary>
    public class AddressValidator : AbstractValidator<Address>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressValidator" /> class.
        /// </summary>
        public AddressValidator()
        {
            // NotEmpty rejects null, empty and whitespace-only text. The + in the pattern requires
            // at least one allowed character: Latin letters (including accented ones), digits,
            // whitespace or listed punctuation. A 31-character line fails only MaximumLength,
            // whose default message uses the WithName label.
            this.RuleFor(address => address.Line1)
                .NotEmpty()
                    .WithMessage("The field 'Address Line 1' must not be empty.")
                .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]+$")
                    .WithMessage("The field 'Address Line 1' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 1");

            // This follows the same rules as Line1, so this line is required as well.
            this.RuleFor(address => address.Line2)
                .NotEmpty()
                    .WithMessage("The field 'Address Line 2' must not be empty.")
                .Matches("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]+$")
                    .WithMessage("The field 'Address Line 2' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Address Line 2");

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

            // Empty text passes the pattern. Since .NET \w also matches Unicode letters and
            // underscore, the length limit of 8 is the main constraint.
            this.RuleFor(address => address.Postcode)
                .Matches("^[a-zA-Z0-9'\\-\\w\\s]*$")
                .WithMessage("The field 'Postcode' contains invalid characters.")
                .MaximumLength(8);

            // Only the first character is checked, because the pattern has no $ anchor. "UK" and
            // "U.K." pass, "1UK" fails, and so does empty text, although null passes.
            this.RuleFor(address => address.Country)
                .Matches("^[A-Za-z].*")
                .WithMessage("The field 'Country' contains invalid characters.");
        }
    }
}
