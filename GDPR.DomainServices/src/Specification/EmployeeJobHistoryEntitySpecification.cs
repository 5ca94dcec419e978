/*
 * Builds search conditions over job history entities. Each Or method registers one substring test
 * on a single text field with the base class, under its own name and the term, and returns the
 * same instance. MultiFieldSearch chains the nine text-field tests, so a term found in any one
 * field selects the record. DateTo adds an And condition on the end date instead, so callers can
 * combine free-text search and date filtering on one instance.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;


namespace GDPR.DomainServices.Specification {
    public class EmployeeJobHistoryEntitySpecification : CompositeSpecification<EmployeeJobHistoryEntity> {

        /// <summary>
        /// Ors every free-text job field, so a match in any one of them includes the record. DateTo
        /// is left out and has to be combined separately.
        /// </summary>
        public EmployeeJobHistoryEntitySpecification MultiFieldSearch(string searchTerm) {
            // The call order only sets the order of the Or terms, and all nine tests are added on
            // every call.
            OrEmploymentDetails(searchTerm);
            OrEmploymentPeriod(searchTerm);
            OrGrade(searchTerm);
            OrJobTitle(searchTerm);
            OrNoticeDetails(searchTerm);
            OrNoticePeriod(searchTerm);
            OrSSPDetails(searchTerm);
            OrSSPTerms(searchTerm);
            OrNotes(searchTerm);
            return this;
        }

        public EmployeeJobHistoryEntitySpecification OrEmploymentDetails(string searchTerm) {
            // The lambda captures searchTerm, so the value tested is the one passed here; the name
            // string and the term are also passed to the base class alongside the predicate.
            OrExpression(args => args.EmploymentDetails.Contains(searchTerm), "OrEmploymentDetails", searchTerm);
            return this;
        }

        public EmployeeJobHistoryEntitySpecification OrEmploymentPeriod(string searchTerm) {
            OrExpression(args => args.EmploymentPeriod.Contains(searchTerm), "OrEmploymentPeriod", searchTerm);
            return this;
        }
        public EmployeeJobHistoryEntitySpecification OrGrade(string searchTerm) {
                // Grade is matched by substring rather than equality, so a term "3" also matches a
                // grade "13".
                OrExpression(args => args.Grade.Contains(searchTerm), "OrGrade", searchTerm);
             return this;
        }

        public EmployeeJobHistoryEntitySpecification OrJobTitle(string searchTerm) {
            OrExpression(args => args.JobTitle.Contains(searchTerm), "OrJobTitle", searchTerm);
            return this;
        }

        public EmployeeJobHistoryEntitySpecification OrNoticeDetails(string searchTerm) {
            OrExpression(args => args.NoticeDetails.Contains(searchTerm), "OrNoticeDetails", searchTerm);
            return this;
        }

        public EmployeeJobHistoryEntitySpecification OrNoticePeriod(string searchTerm) {
            OrExpression(args => args.NoticePeriod.Contains(searchTerm), "OrNoticePeriod", searchTerm);
            return this;
        }


        public EmployeeJobHistoryEntitySpecification OrSSPDetails(string searchTerm) {
            OrExpression(args => args.SSPDetails.Contains(searchTerm), "OrSSPDetails", searchTerm);
            return this;
        }


        public EmployeeJobHistoryEntitySpecification OrSSPTerms(string searchTerm) {
            OrExpression(args => args.SSPTerms.Contains(searchTerm), "OrSSPTerms", searchTerm);
            return this;
        }
        public EmployeeJobHistoryEntitySpecification OrNotes(string searchTerm) {
            OrExpression(args => args.Notes.Contains(searchTerm), "OrNotes", searchTerm);
            return this;
        }

        // use the composite operators on these methods 
        public EmployeeJobHistoryEntitySpecification DateTo(DateTime date)
        {
            // Records with no DateTo are never matched, and the comparison is strict, so an end
            // date equal to date is excluded.
            AndExpression(args => args.DateTo != null && args.DateTo < date, "DateTo", date);
            // Returning this lets the date condition be chained after MultiFieldSearch on the same
            // instance.
            return this;
        }
    }
}
