/*
 * Lets AE notice records be searched by a substring of their notes; MultiFieldSearch and OrNotes
 * add the same single test to this instance and return it for chaining.
 */
using System;
using System.Linq;
using SDK.DomainServices;
namespace GDPR.DomainServices.Specification
{
    public class EmployerAENoticeEntitySpecification : CompositeSpecification<EmployerAENoticeReceivedEntity>{
        
        /// <summary>
        /// Only the notes text is searched in AE notices.
        /// </summary>
        public EmployerAENoticeEntitySpecification MultiFieldSearch(string searchTerm) {
            OrNotes(searchTerm);
            return this;
        }
        public EmployerAENoticeEntitySpecification OrNotes(string searchTerm) {
            OrExpression(args => args.Notes.Contains(searchTerm), "OrNotes", searchTerm);
            return this;
        }
    }
}
