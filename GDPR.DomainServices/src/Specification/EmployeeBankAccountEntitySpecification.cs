/*
 * Builds a free-text search over an employee bank account entity that holds two account-detail
 * blocks, AccountDetails0 and AccountDetails1, each with its own address and contact details. Each
 * Or method gives OrExpression, from the CompositeSpecification base, a predicate, a label and the
 * term. The predicate is true when any one of a group of string fields contains the term.
 * MultiFieldSearch runs all six groups in a fixed order, slot 0 before slot 1, and every method
 * returns the same instance so calls can be chained onto one specification.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeBankAccountEntitySpecification : CompositeSpecification<EmployeeBankAccountEntity>
    {

        /// <summary>
        /// Adds six predicates to this instance: the account fields, address and contact for slot
        /// 0, then the same three groups for slot 1. The term is passed on unchanged, with no
        /// trimming or splitting.
        /// </summary>
        public EmployeeBankAccountEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrAccountDetails0(searchTerm);
            OrAddress0(searchTerm);
            OrContact0(searchTerm);
            OrAccountDetails1(searchTerm);
            OrAddress1(searchTerm);
            OrContact1(searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrAccountDetails0(string searchTerm)
        {
            // Covers AccountName, RollNumber, BACSReference and BankName of the first slot; its
            // label differs from OrAccountDetails1's only by the slot number.
            OrExpression(args => args.AccountDetails0.AccountName.Contains(searchTerm) || args.AccountDetails0.RollNumber.Contains(searchTerm) || args.AccountDetails0.BACSReference.Contains(searchTerm) || args.AccountDetails0.BankName.Contains(searchTerm), "OrAccountDetails0", searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrAddress0(string searchTerm)
        {
            // Checks the five address lines and the postcode of slot 0, and a hit in any one of
            // the six is enough; e.g. the term "Road" matches when only Line2 contains it.
            OrExpression(args => args.AccountDetails0.Address.Line1.Contains(searchTerm) || args.AccountDetails0.Address.Line2.Contains(searchTerm) || args.AccountDetails0.Address.Line3.Contains(searchTerm) || args.AccountDetails0.Address.Line4.Contains(searchTerm) || args.AccountDetails0.Address.Line5.Contains(searchTerm) || args.AccountDetails0.Address.Postcode.Contains(searchTerm), "OrAccountDetails0_Address", searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrContact0(string searchTerm)
        {
            // Fax and Telephone are matched as substrings, so a partial number such as the first
            // few digits is enough to match.
            OrExpression(args => args.AccountDetails0.ContactDetails.Fax.Contains(searchTerm) || args.AccountDetails0.ContactDetails.Telephone.Contains(searchTerm), "OrAccountDetails0_ContactDetails", searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrAccountDetails1(string searchTerm)
        {
            // Same four account fields as OrAccountDetails0, read from the second slot.
            OrExpression(args => args.AccountDetails1.AccountName.Contains(searchTerm) || args.AccountDetails1.RollNumber.Contains(searchTerm) || args.AccountDetails1.BACSReference.Contains(searchTerm) || args.AccountDetails1.BankName.Contains(searchTerm), "OrAccountDetails1", searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrAddress1(string searchTerm)
        {
            // Mirrors OrAddress0 for the second slot's address lines and postcode.
            OrExpression(args => args.AccountDetails1.Address.Line1.Contains(searchTerm) || args.AccountDetails1.Address.Line2.Contains(searchTerm) || args.AccountDetails1.Address.Line3.Contains(searchTerm) || args.AccountDetails1.Address.Line4.Contains(searchTerm) || args.AccountDetails1.Address.Line5.Contains(searchTerm) || args.AccountDetails1.Address.Postcode.Contains(searchTerm), "OrAccountDetails1_Address", searchTerm);
            return this;
        }

        public EmployeeBankAccountEntitySpecification OrContact1(string searchTerm)
        {
            // Mirrors OrContact0 for the second slot's fax and telephone.
            OrExpression(args => args.AccountDetails1.ContactDetails.Fax.Contains(searchTerm) || args.AccountDetails1.ContactDetails.Telephone.Contains(searchTerm), "OrAccountDetails1_ContactDetails", searchTerm);
            return this;
        }
    }
}
