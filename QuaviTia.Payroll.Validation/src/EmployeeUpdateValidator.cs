/*
 * Checks a Person before an employee update. Both names must be non-empty, use only the listed
 * characters and stay within 30 characters. Marital status must be a declared enum value. Each
 * email address, bank account, telephone number and address is checked by its own child validator.
 */
using FluentValidation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation
{
    public class EmployeeUpdateValidator : AbstractValidator<Person>
    {
        public EmployeeUpdateValidator()
        {
            // NotEqual(string.Empty) rejects only the empty string, so a null name gets past this
            // check.
            RuleFor(person => person.Forename)
                .NotEqual(string.Empty).WithMessage("'Forename' must not be empty.")
                .Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$")
                .WithMessage("The field 'Forename' contains invalid characters.")
                .MaximumLength(30);
            RuleFor(person => person.Surname)
                .NotEqual(string.Empty).WithMessage("'Surname' must not be empty.")
                .Matches(@"^([A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]?)+$")
                .WithMessage("The field 'Surname' contains invalid characters.")
                .MaximumLength(30);

            RuleFor(person => person.MaritalStatus)
                .Custom(ValidMaritalStatus);

            // RuleForEach runs the child validator on every item, and each failure's property path
            // carries the index of the item that failed.
            RuleForEach(person => person.EmailAddresses)
                .SetValidator(new EmployeeUpdateEmailAddressValidator());

            RuleForEach(person => person.BankAccounts)
                .SetValidator(new BankAccountValidator());

            RuleForEach(person => person.TelephoneNumbers)
                .SetValidator(new TelephoneNumberValidator());

            RuleForEach(person => person.Addresses)
                .SetValidator(new EmployeeUpdateAddressValidator());
        }

        /// <summary>
        /// A null status is skipped, so a missing status is allowed. An integer cast to
        /// MaritalStatus with no declared member fails IsDefined.
        /// </summary>
        private static void ValidMaritalStatus(MaritalStatus? value, ValidationContext<Person> context)
        {
            if (value != null)
            {
                if (!System.Enum.IsDefined(typeof(MaritalStatus), value.Value))
                {
                    context.AddFailure("'Marital Status' is Unknown.");
                }
            }
        }
    }
}
