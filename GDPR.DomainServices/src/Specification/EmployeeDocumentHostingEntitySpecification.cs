/*
 * Offers a free-text search over employee document-hosting entries that matches only on Login;
 * MultiFieldSearch delegates to OrLogin, which returns this for chaining.
 */
namespace GDPR.DomainServices.Specification
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    public class EmployeeDocumentHostingEntitySpecification : CompositeSpecification<EmployeeDocumentHostingEntity>
    {
        public EmployeeDocumentHostingEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrLogin(searchTerm);
            return this;
        }

        public EmployeeDocumentHostingEntitySpecification OrLogin(string searchTerm)
        {
            // This is a substring match, so part of a login is enough to match.
            OrExpression(args => args.Login.Contains(searchTerm), "OrLogin", searchTerm);
            return this;
        }
    }
}
