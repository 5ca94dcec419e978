using SDK.DomainServices;


namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for saved criteria queries across name, description and query text.
    /// </summary>
    public class CriteriaQuerySpecification : CompositeSpecification<CriteriaQueryEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public CriteriaQuerySpecification MultiFieldSearch(string searchTerm)
        {
            // A term found in any of the three fields returns the query, so a term appearing in
            // the query text alone still matches.
            OrName(searchTerm);
            OrDescription(searchTerm);
            OrQuery(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrName - 
        /// <example> Example : The search will return CriteriaQueries containing the searchTerm in the Name field.
        ///<code>mySpec = new CriteriaQuerySpecification().OrName("searchTerm");</code>
        ///This is translated to the Sql clause : [Name] LIKE '%searchTerm%'
        ///</example>
        ///<param name="searchTerm">string containing the Name</param>
        ///<returns>CriteriaQuerySpecification</returns>        
        /// </summary>
        public CriteriaQuerySpecification OrName(string searchTerm)
        {
            // Adds an OR branch on the name.
            OrExpression(args => args.Name.Contains(searchTerm), nameof(OrName), searchTerm);
            return this;
        }

        /// <summary>
        /// OrDescription - 
        /// <example> Example : The search will return CriteriaQueries containing the searchTerm in the Description field.
        ///<code>mySpec = new CriteriaQuerySpecification().OrDescription("searchTerm");</code>
        ///This is translated to the Sql clause : [Description] LIKE '%searchTerm%'
        ///</example>
        ///<param name="searchTerm">string containing the Description</param>
        ///<returns>CriteriaQuerySpecification</returns>        
        /// </summary>
        public CriteriaQuerySpecification OrDescription(string searchTerm)
        {
            // Adds an OR branch on the description.
            OrExpression(args => args.Description.Contains(searchTerm), nameof(OrDescription), searchTerm);
            return this;
        }

        /// <summary>
        /// OrQuery - 
        /// <example> Example : The search will return CriteriaQueries containing the searchTerm in the Query field.
        ///<code>mySpec = new CriteriaQuerySpecification().OrQuery("searchTerm");</code>
        ///This is translated to the Sql clause : [Query] LIKE '%searchTerm%'
        ///</example>
        ///<param name="searchTerm">string containing the Query</param>
        ///<returns>CriteriaQuerySpecification</returns>        
        /// </summary>
        public CriteriaQuerySpecification OrQuery(string searchTerm)
        {
            // Matches the stored query text, so terms can hit column names inside the query.
            OrExpression(args => args.Query.Contains(searchTerm), nameof(OrQuery), searchTerm);
            return this;
        }

        #endregion

    }
}
