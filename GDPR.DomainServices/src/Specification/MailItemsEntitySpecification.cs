/*
 * Searches mail items by subject alone. MultiFieldSearch calls OrSubject, which passes a Contains
 * test on Subject, a label and the term to OrExpression and returns this.
 */
using System;
using System.Linq;
using SDK.DomainServices;
namespace GDPR.DomainServices.Specification
{
    public class MailItemsEntitySpecification : CompositeSpecification<MailItemEntity>{

        public MailItemsEntitySpecification MultiFieldSearch(string searchTerm) {
            OrSubject(searchTerm);
           return this;
        }
        public MailItemsEntitySpecification OrSubject(string searchTerm) {
            OrExpression(args => args.Subject.Contains(searchTerm), "OrSubject", searchTerm);
            return this;
        }
    }
}
