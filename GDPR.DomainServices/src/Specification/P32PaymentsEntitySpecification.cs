using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class P32PaymentsEntitySpecification.
    /// </summary>
    public class P32PaymentsEntitySpecification : CompositeSpecification<P32PaymentEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P32PaymentsEntitySpecification.</returns>
        public P32PaymentsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Each call adds one OR branch, so a payment matches if the term appears in the
            // account name or in the accounts office.
            OrHMRCAccountName(searchTerm);
            OrHMRCAccountsOffice(searchTerm); 
            return this;
        }

        /// <summary>
        /// Orhmrcaccounts the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P32PaymentsEntitySpecification.</returns>
        public P32PaymentsEntitySpecification OrHMRCAccountName(string searchTerm)
        {
            // Contains is a substring test, so a term such as "Lon" matches any account name
            // holding those three letters.
            OrExpression(args => args.HMRCAccountName.Contains(searchTerm), "OrHMRCAccountName", searchTerm);
            return this;
        }

        /// <summary>
        /// Orhmrcaccounts the office.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P32PaymentsEntitySpecification.</returns>
        public P32PaymentsEntitySpecification OrHMRCAccountsOffice(string searchTerm)
        {
            // The label "OrHMRCAccountsOffice" travels with the expression and the term to the
            // base class.
            OrExpression(args =>  args.HMRCAccountsOffice.Contains(searchTerm), "OrHMRCAccountsOffice", searchTerm);
            return this;
        }
           
    }
}
