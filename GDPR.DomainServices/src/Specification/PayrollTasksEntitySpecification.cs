using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PayrollTasksEntitySpecification.
    /// </summary>
    public class PayrollTasksEntitySpecification : CompositeSpecification<PayrollTaskEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PayrollTasksEntitySpecification.</returns>
        public PayrollTasksEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // A task matches through its description or its notes.
            OrDescription(searchTerm);
            OrNotes(searchTerm);

            return this;
        }

        /// <summary>
        /// Ordescriptions the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PayrollTasksEntitySpecification.</returns>
        public PayrollTasksEntitySpecification OrDescription(string searchTerm)
        {
            // The description is matched as a substring.
            OrExpression(args =>  args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }

        /// <summary>
        /// ORs the notes.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PayrollTasksEntitySpecification.</returns>
        public PayrollTasksEntitySpecification OrNotes(string searchTerm)
        {
            // Notes are searched because free text may name a person.
            OrExpression(args =>  args.Notes.Contains(searchTerm), "OrNotes", searchTerm);
            return this;
        }
    }
}
