using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// The UserName specification.
    /// </summary>
    public class UserNameEntitySpecification : CompositeSpecification<UserNameEntity>
    {
        /// <summary>
        /// Multi field search utilising single search term  .
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="UserNameEntitySpecification"/>.
        /// </returns>
        public UserNameEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // searching by default on all UserName fields
            this.OrUserName(searchTerm);
            // Only the Name field is searched by default, with partial Contains matching.
            return this;
        }

        /// <summary>
        /// The or user name.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="UserNameEntitySpecification"/>.
        /// </returns>
        public UserNameEntitySpecification OrUserName(string searchTerm)
        {
            // Contains gives a substring match, so a short term can match many user names.
            this.OrExpression(args => args.Name.Contains(searchTerm), "OrUserName", searchTerm);
            return this;
        }
    }
}
