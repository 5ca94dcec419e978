using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentsBankAccountSpecification.
    /// </summary>
    public class PaymentsBankAccountSpecification : CompositeSpecification<PaymentsBankAccountEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification MultiFieldSearch(string searchTerm)
        {
            // Five OR branches cover the name, account number, roll number, BIC and IBAN, so any
            // one holding the term selects the account.
            OrAccountName(searchTerm);
            OrAccountNumber(searchTerm);
            OrRollNumber(searchTerm);
            OrBIC(searchTerm);
            OrIBAN(searchTerm);

            return this;
        }

        /// <summary>
        /// Ors the name of the account.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification OrAccountName(string searchTerm)
        {
            // The account name is matched as a substring of the stored text.
            OrExpression(args =>  args.AccountName.Contains(searchTerm), "OrAccountName", searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the account number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification OrAccountNumber(string searchTerm)
        {
            // Account numbers are compared as text, so a fragment of digits matches any number
            // containing it.
            OrExpression(args =>  args.AccountNumber.Contains(searchTerm), "OrAccountNumber", searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the roll number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification OrRollNumber(string searchTerm)
        {
            // Roll numbers use the same substring test as the other bank fields.
            OrExpression(args =>  args.RollNumber.Contains(searchTerm), "OrRollNumber", searchTerm);
            return this;
        }

        /// <summary>
        /// Orbics the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification OrBIC(string searchTerm)
        {
            // A BIC matches when the search text appears anywhere within it.
            OrExpression(args =>  args.BIC.Contains(searchTerm), "OrBIC", searchTerm);
            return this;
        }

        /// <summary>
        /// Oribans the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsBankAccountSpecification.</returns>
        public PaymentsBankAccountSpecification OrIBAN(string searchTerm)
        {
            // The IBAN is matched as stored, so a term typed with different spacing than the
            // stored value will not match.
            OrExpression(args =>  args.IBAN.Contains(searchTerm), "OrIBAN", searchTerm);
            return this;
        }
    }
}
