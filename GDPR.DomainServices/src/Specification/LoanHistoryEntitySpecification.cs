/*
 * Supports searching loan history entities by a substring of their description. MultiFieldSearch
 * only forwards to OrDescription, which registers that single test with the base class and returns
 * this instance for chaining.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Specification {
    public class LoanHistoryEntitySpecification : CompositeSpecification<LoanHistoryEntity> {

        /// <summary>
        /// Loan history is searched by description only.
        /// </summary>
        public LoanHistoryEntitySpecification MultiFieldSearch(string searchTerm) {
            OrDescription(searchTerm);
            return this;
        }

        public LoanHistoryEntitySpecification OrDescription(string searchTerm) {
            OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
