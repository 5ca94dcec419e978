/*
 * Builds a search filter over company bank accounts from a single search term. MultiFieldSearch
 * adds three criteria in turn: one for the account's own fields, one for its address and one for
 * its contact details. Each is registered through OrExpression under its method name, with the
 * term as its argument. Every field check is a substring Contains match, and each method returns
 * the same instance so calls can be chained.
 */
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    public class CompanyBankAccountSpecification : CompositeSpecification<CompanyBankAccountEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public CompanyBankAccountSpecification MultiFieldSearch(string searchTerm)
        {
            // Each call adds one criterion, and all three share the same term, so one search
            // reaches every field these methods list.
            OrAccountDetails(searchTerm);
            OrAddressDetails(searchTerm);
            OrContactDetails(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrAccountDetails - 
        /// <example> Example : CompanyBankAccountEntity OrAccountDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find AccountDetails</param>
        /// <returns>CompanyBankAccountSpecification</returns>        
        /// </summary>
        public CompanyBankAccountSpecification OrAccountDetails(string searchTerm)
        {
            // The eight account fields are joined with ||, so a term of "40" satisfies this
            // criterion for an account whose SortCode is "40-11-22" even if no other field
            // contains it.
            OrExpression(args =>
                    args.AccountDetails.SortCode.Contains(searchTerm) ||
                    args.AccountDetails.AccountNumber.Contains(searchTerm) ||
                    args.AccountDetails.AccountName.Contains(searchTerm) ||
                    args.AccountDetails.BankName.Contains(searchTerm) ||
                    args.AccountDetails.IBAN.Contains(searchTerm) ||
                    args.AccountDetails.BIC.Contains(searchTerm) ||
                    args.AccountDetails.RollNumber.Contains(searchTerm) ||
                    args.AccountDetails.BACSReference.Contains(searchTerm)
                , nameof(OrAccountDetails), searchTerm);

            return this;
        }

        /// <summary>
        /// OrAddressDetails - 
        /// <example> Example : CompanyBankAccountEntity OrAddressDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find AccountDetails->Address</param>
        /// <returns>CompanyBankAccountSpecification</returns>        
        /// </summary>
        public CompanyBankAccountSpecification OrAddressDetails(string searchTerm)
        {
            // Covers the five address lines and the postcode nested under AccountDetails.Address
            // as one criterion keyed by the name OrAddressDetails.
            OrExpression(args =>
                    args.AccountDetails.Address.Line1.Contains(searchTerm) ||
                    args.AccountDetails.Address.Line2.Contains(searchTerm) ||
                    args.AccountDetails.Address.Line3.Contains(searchTerm) ||
                    args.AccountDetails.Address.Line4.Contains(searchTerm) ||
                    args.AccountDetails.Address.Line5.Contains(searchTerm) ||
                    args.AccountDetails.Address.Postcode.Contains(searchTerm)
                , nameof(OrAddressDetails), searchTerm);

            return this;
        }

        /// <summary>
        /// OrContactDetails - 
        /// <example> Example : CompanyBankAccountEntity OrContactDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find AccountDetails->ContactDetails</param>
        /// <returns>CompanyBankAccountSpecification</returns>        
        /// </summary>
        public CompanyBankAccountSpecification OrContactDetails(string searchTerm)
        {
            // Telephone, fax and email are checked together, and a term found in any of the three
            // satisfies this criterion.
            OrExpression(args =>
                    args.AccountDetails.ContactDetails.Telephone.Contains(searchTerm) ||
                    args.AccountDetails.ContactDetails.Fax.Contains(searchTerm) ||
                    args.AccountDetails.ContactDetails.Email.Contains(searchTerm)
                , nameof(OrContactDetails), searchTerm);

            return this;
        }

        #endregion

    }
}
