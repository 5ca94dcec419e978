/*
 * Builds a free-text search over HMRC bank account records. MultiFieldSearch chains office name,
 * account name, account number, country and address predicates. Each hands a Contains test, a
 * label and the term to OrExpression and returns this.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
namespace GDPR.DomainServices.Specification
{
    public class HMRCBankAccountEntitySpecification : CompositeSpecification<HMRCBankAccountEntity>
    {

        public HMRCBankAccountEntitySpecification MultiFieldSearch(string searchTerm) {
            OrOfficeName(searchTerm);
            OrAccountName(searchTerm);
            OrAccountNumber(searchTerm);
            OrCountry(searchTerm);
            OrAddress(searchTerm);
            return this;
        }

        public HMRCBankAccountEntitySpecification OrOfficeName(string searchTerm) {
            // The office name is read from the record's identifier rather than the record itself,
            // so UID is cast to HMRCBankAccountIdentifier, and a UID of any other type fails the
            // cast.
            OrExpression(args => ((HMRCBankAccountIdentifier)args.UID).OfficeName.Contains(searchTerm), "OrOfficeName", searchTerm);
            return this;
        }
        public HMRCBankAccountEntitySpecification OrAccountName(string searchTerm) {
            OrExpression(args => args.AccountName.Contains(searchTerm), "OrAccountName", searchTerm);
            return this;
        }

        public HMRCBankAccountEntitySpecification OrAccountNumber(string searchTerm) {
            OrExpression(args => args.AccountNumber.Contains(searchTerm), "OrAccountNumber", searchTerm);
            return this;
        }
        public HMRCBankAccountEntitySpecification OrCountry(string searchTerm) {
            OrExpression(args => args.Country.Contains(searchTerm), "OrCountry", searchTerm);
            return this;
        }
        public HMRCBankAccountEntitySpecification OrAddress(string searchTerm) {
            // Uses the same six-field address test as employee history: the term appearing in any
            // of the five lines or the postcode satisfies it.
            OrExpression(args => args.Address.Line1.Contains(searchTerm) || args.Address.Line2.Contains(searchTerm) || args.Address.Line3.Contains(searchTerm) ||
                                 args.Address.Line4.Contains(searchTerm) || args.Address.Line5.Contains(searchTerm) || args.Address.Postcode.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }
    }

}
