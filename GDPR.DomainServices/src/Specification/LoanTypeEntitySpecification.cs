/*
 * Gives loan type entities a description-only search. OrDescription adds one substring test and
 * returns this instance, and MultiFieldSearch forwards to it so callers can use the same entry
 * point as for other entities.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Specification {
    public class LoanTypeEntitySpecification : CompositeSpecification<LoanTypeEntity> {

        /// <summary>
        /// Loan types are searched by description only.
        /// </summary>
        public LoanTypeEntitySpecification MultiFieldSearch(string searchTerm) {
            OrDescription(searchTerm);
            return this;
        }

        public LoanTypeEntitySpecification OrDescription(string searchTerm) {
            OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
