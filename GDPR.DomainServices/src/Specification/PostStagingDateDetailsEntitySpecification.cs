using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PostStagingDateDetailsEntitySpecification.
    /// </summary>
    public class PostStagingDateDetailsEntitySpecification : CompositeSpecification<PostStagingDateDetailsEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PostStagingDateDetailsEntitySpecification.</returns>
        public PostStagingDateDetailsEntitySpecification MultiFieldSearch(string searchTerm)
        { 
            // A single branch is added; the search for these records goes through OrUserName
            // alone.
            OrUserName(searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the user name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PostStagingDateDetailsEntitySpecification.</returns>
        public PostStagingDateDetailsEntitySpecification OrUserName(string searchTerm)
        {   
            // The member tested is TPRAdvice, though the label passed is "OrUserName".
            OrExpression(args =>  args.TPRAdvice.Contains(searchTerm), "OrUserName", searchTerm);
            return this;
        }
    }
}
