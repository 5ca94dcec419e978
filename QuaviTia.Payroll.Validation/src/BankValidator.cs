/*
 * Defines the rules for a Bank: name and identifier-code character and length checks, plus
 * delegation to child validators. Each telephone number in the list is checked separately, and the
 * address uses the same AddressValidator rules that are applied elsewhere.
 */
namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for the Bank domain object
    /// </summary>
    public class BankValidator : AbstractValidator<Bank>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankValidator" /> class.
        /// </summary>
        public BankValidator()
        {
            this.RuleFor(bank => bank.Name)
                .Matches(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?]*$")
                    .WithMessage("The field 'Bank Name' contains invalid characters.")
                .MaximumLength(30)
                    .WithName("Bank Name");

            // The pattern allows punctuation and spaces, so the 11-character limit is the only
            // shape constraint here.
            this.RuleFor(bank => bank.BankIdentifierCode)
                .Matches(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?]*$")
                    .WithMessage("The field 'Bank Identifier Code' contains invalid characters.")
                .MaximumLength(11);

            // Each element is validated on its own, and failures carry the element's index in
            // their property path.
            this.RuleForEach(bank => bank.TelephoneNumbers)
                .SetValidator(new TelephoneNumberValidator());

            // A null Address skips the nested rules.
            this.RuleFor(bank => bank.Address)
                .SetValidator(new AddressValidator());
        }
    }
}
