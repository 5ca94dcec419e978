/*
 * Builds a free-text search over employee history records. MultiFieldSearch feeds one term through
 * every per-field Or method. Each of those methods hands a predicate lambda, a label string and
 * the term to the inherited OrExpression, then returns this so calls can be chained. Most
 * predicates test one text field with Contains, so a partial term such as "Smi" can hit a surname,
 * an address line or a reference. Full names differ: they get an exact comparison plus a split
 * forename/surname form.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
namespace GDPR.DomainServices.Specification {
    public class EmployeeHistoryEntitySpecification : CompositeSpecification<EmployeeHistoryEntity> {
        /// <summary>
        /// Every per-field Or method of this class is called here with the same term, and the
        /// returned this lets a caller keep chaining after the search is built.
        /// </summary>
        public EmployeeHistoryEntitySpecification MultiFieldSearch(string searchTerm) {
            OrFullName(searchTerm);
            OrAddress(searchTerm);
            OrContact(searchTerm);

            OrAccountDetails0(searchTerm);
            OrAccountDetails1(searchTerm);
            OrPayslipComment(searchTerm);
            OrEnterPaymentNotes(searchTerm);

            OrSurname(searchTerm);
            OrForename(searchTerm);
            OrTitle(searchTerm);
            OrNINumber(searchTerm);
            OrDeptReference(searchTerm);

            OrDepartmentName(searchTerm);
            OrCCReference(searchTerm);
            OrCCName(searchTerm);
            OrWorksNumber(searchTerm);
            OrWorkplacePostCode(searchTerm);
            return this;
        }

        /// <summary>
        /// Adds an exact test against forename, a space and surname. For a term with exactly one
        /// space, it also adds a looser test: the first part only has to appear inside the
        /// forename, but the second must equal the surname. For "Jo Smith", a record with Forename
        /// "Joanne" and Surname "Smith" fails the first test and passes the second.
        /// </summary>
        public EmployeeHistoryEntitySpecification OrFullName(string searchTerm) {
            OrExpression(args => args.Forename + " " + args.Surname == searchTerm, "OrFullName", searchTerm);
            // Split(' ') keeps empty entries, so "Jo  Smith" with two spaces yields three items,
            // and so does "Mary Ann Smith"; both then rely on the exact full-name test alone. A
            // null term throws here, after the first predicate has already been passed on.
            var searchItems = searchTerm.Split(' ');
            if (searchItems.Length == 2)
            {
                // The lambda captures the searchItems array and indexes it when evaluated, while
                // the object array passes the same two parts alongside the "OrFullName2" label.
                OrExpression(args => args.Forename.Contains(searchItems[0]) && args.Surname == searchItems[1], "OrFullName2", new object[] { searchItems[0], searchItems[1] });

            }
            return this;
        }

        public EmployeeHistoryEntitySpecification OrContact(string searchTerm) {
            // One predicate covers both email and telephone, so a term found in either field
            // satisfies it.
            OrExpression(args => args.Contact.Email.Contains(searchTerm) || args.Contact.Telephone.Contains(searchTerm), "OrContact", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrAccountDetails0(string searchTerm)
        {
            OrExpression(args => args.AccountDetails0.AccountName.Contains(searchTerm) || args.AccountDetails0.BACSReference.Contains(searchTerm), "OrAccountDetails0", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrAccountDetails1(string searchTerm)
        {
            // Only the account name is tested on the second account details, whereas
            // AccountDetails0 also tests the BACS reference.
            OrExpression(args => args.AccountDetails1.AccountName.Contains(searchTerm), "OrAccountDetails1", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrAddress(string searchTerm) {
            // The five address lines and the postcode are combined in one predicate, so "AB1"
            // finds a record whose postcode contains it, whatever its lines hold.
            OrExpression(args => args.Address.Line1.Contains(searchTerm) || args.Address.Line2.Contains(searchTerm) || args.Address.Line3.Contains(searchTerm) ||
                                 args.Address.Line4.Contains(searchTerm) || args.Address.Line5.Contains(searchTerm) || args.Address.Postcode.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrPayslipComment(string searchTerm)
        {
            OrExpression(args => args.PayslipComment.Contains(searchTerm), "OrPayslipComment", searchTerm);
            return this;

        }
        public EmployeeHistoryEntitySpecification OrEnterPaymentNotes(string searchTerm)
        {
            OrExpression(args => args.EnterPaymentNotes.Contains(searchTerm), "OrEnterPaymentNotes", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrSurname(string searchTerm) {
            OrExpression(args => args.Surname.Contains(searchTerm), "OrSurname", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrForename(string searchTerm) {
            OrExpression(args => args.Forename.Contains(searchTerm), "OrForename", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrTitle(string searchTerm) {
            OrExpression(args => args.Title.Contains(searchTerm), "OrTitle", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrNINumber(string searchTerm) {
            OrExpression(args => args.NINumber.Contains(searchTerm), "OrNINumber", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrDeptReference(string searchTerm) {
            OrExpression(args => args.DeptReference.Contains(searchTerm), "OrDeptReference", searchTerm);
            return this;
        }

        public EmployeeHistoryEntitySpecification OrDepartmentName(string searchTerm) {
            OrExpression(args => args.DepartmentName.Contains(searchTerm), "OrDepartmentName", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrCCReference(string searchTerm) {
            OrExpression(args => args.CCReference.Contains(searchTerm), "OrCCReference", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrCCName(string searchTerm)
        {
            OrExpression(args => args.CCName.Contains(searchTerm), "OrCCName", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrWorksNumber(string searchTerm) {
            OrExpression(args => args.WorksNumber.Contains(searchTerm), "OrWorksNumber", searchTerm);
            return this;
        }
        public EmployeeHistoryEntitySpecification OrWorkplacePostCode(string searchTerm) {
            OrExpression(args => args.WorkplacePostCode.Contains(searchTerm), "OrWorkplacePostCode", searchTerm);
            return this;
        }
    }
}
