/*
 * Builds free-text search over forecast entities. Each Or method adds one substring test on a
 * single field, named after the method, to this instance and returns it. MultiFieldSearch combines
 * all four, so a term found in DeptCCName, DeptCCUserDefRef, PaymentName or NameOfChange selects
 * the record.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Specification {
    public class ForecastEntitySpecification : CompositeSpecification<ForecastEntity> {

        /// <summary>
        /// Ors the department or cost-centre name and reference, the payment name and the change
        /// name.
        /// </summary>
        public ForecastEntitySpecification MultiFieldSearch(string searchTerm) {
            OrDeptCCName(searchTerm);
            OrDeptCCUserDefRef(searchTerm);
            OrPaymentName(searchTerm);
            OrNameOfChange(searchTerm);
            return this;
        }

        public ForecastEntitySpecification OrDeptCCName(string searchTerm) {
            OrExpression(args => args.DeptCCName.Contains(searchTerm), "OrDeptCCName", searchTerm);
            return this;
        }

        public ForecastEntitySpecification OrDeptCCUserDefRef(string searchTerm) {
            // DeptCCUserDefRef is matched by substring, not equality, so a term "10" also matches
            // "110" or "1020".
            OrExpression(args => args.DeptCCUserDefRef.Contains(searchTerm), "OrDeptCCUserDefRef", searchTerm);
            return this;
        }

        public ForecastEntitySpecification OrPaymentName(string searchTerm) {
            OrExpression(args => args.PaymentName.Contains(searchTerm), "OrPaymentName", searchTerm);
            return this;
        }

        public ForecastEntitySpecification OrNameOfChange(string searchTerm) {
            OrExpression(args => args.NameOfChange.Contains(searchTerm), "OrNameOfChange", searchTerm);
            return this;
        }
    }
}
