/*
 * Builds searches over employee disciplinary records. MultiFieldSearch ORs substring predicates
 * for Reason, ActionTaken, FollowUpAction and Notes. EndDate instead adds an AND predicate through
 * AndExpression, so a text search can be combined with a cutoff on when the record ended. How the
 * OR and AND groups combine is decided by the CompositeSpecification base.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeDisciplinaryEntitySpecification : CompositeSpecification<EmployeeDisciplinaryEntity>
    {
        /// <summary>
        /// Adds four predicates, one per free-text field, each under its own label.
        /// </summary>
        public EmployeeDisciplinaryEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrReason(searchTerm);
            OrActionTaken(searchTerm);
            OrFollowUpAction(searchTerm);
            OrNotes(searchTerm);

            return this;
        }

        public EmployeeDisciplinaryEntitySpecification OrReason(string searchTerm)
        {
            OrExpression(args => args.Reason.Contains(searchTerm), "OrReason", searchTerm);
            return this;
        }

        public EmployeeDisciplinaryEntitySpecification OrActionTaken(string searchTerm)
        {
            OrExpression(args => args.ActionTaken.Contains(searchTerm), "OrActionTaken", searchTerm);
            return this;
        }

        public EmployeeDisciplinaryEntitySpecification OrFollowUpAction(string searchTerm)
        {
            OrExpression(args => args.FollowUpAction.Contains(searchTerm), "OrFollowUpAction", searchTerm);
            return this;
        }

        public EmployeeDisciplinaryEntitySpecification OrNotes(string searchTerm)
        {
            OrExpression(args => args.Notes.Contains(searchTerm), "OrNotes", searchTerm);
            return this;
        }

        /// <summary>
        /// Passes the date to AndExpression as the argument for the "EndDate" label as well as
        /// capturing it in the predicate.
        /// </summary>
        public EmployeeDisciplinaryEntitySpecification EndDate(DateTime date)
        {
            // Keeps only records that have an end date strictly before date. A record with no end
            // date, or one ending exactly at date, is left out.
            AndExpression(args => args.EndDate != null && args.EndDate < date, "EndDate", date);
            return this;
        }
    }
}
