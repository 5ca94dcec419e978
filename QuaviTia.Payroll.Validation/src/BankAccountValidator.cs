/*
 * Defines the FluentValidation rules for a BankAccount's sort code, name, roll number, account
 * number and BACS reference. It then hands the nested Bank to BankValidator, so the Bank's own
 * rules, and in turn its address and telephone rules, are checked in the same pass.
 */
namespace QuaviTia.Payroll.Validation
{
    using FluentValidation;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// Represents a validation class for the BankAccount domain object
    /// </summary>
    public class BankAccountValidator : AbstractValidator<BankAccount>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankAccountValidator" /> class.
        /// </summary>
        public BankAccountValidator()
        {
            // The optional group requires the exact shape "12-34-56" or empty text, so "123456"
            // fails.
            this.RuleFor(account => account.SortCode)
                .Matches(@"^((\d){2}-(\d){2}-(\d){2})?$")
                    .WithMessage("The field 'Sort Code' is invalid.");

            this.RuleFor(account => account.Name)
                .Matches(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?]*$")
                    .WithMessage("The field 'Bank Account Name' is invalid.")
                .MaximumLength(40)
                    .WithName("Bank Account Name");

            // Only upper-case letters are allowed, and {1,18} rejects empty text, unlike most
            // patterns here. Null still passes.
            this.RuleFor(account => account.RollNumber)
                .Matches(@"^[A-Z0-9,\/.\- ]{1,18}$")
                    .WithMessage("The field 'Roll Number' is invalid.");

            // Digits only, so "12345678" passes and "1234 5678" fails.
            this.RuleFor(account => account.AccountNumber)
                .Matches(@"^[0-9]*$")
                    .WithMessage("The field 'Account Number' is invalid.")
                .MaximumLength(8);

            // The {0,30} quantifier enforces the length limit inside the regex itself.
            this.RuleFor(account => account.BacsReference)
                .Matches(@"^[A-Za-z0-9 \.,\-\(\)/=!"" % &\*;<> '\+:\?]{0,30}$")
                    .WithMessage("The field 'Bacs Reference' is invalid.");

            // Failures are reported under the Bank property path, and a null Bank is not checked
            // further.
            this.RuleFor(account => account.Bank)
                .SetValidator(new BankValidator());
        }
    }
}
