using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for cost centres, by name only.
    /// </summary>
    public class CostCentresSpecification : CompositeSpecification<CostCentreEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public CostCentresSpecification MultiFieldSearch(string searchTerm)
        {
            OrName(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrName - 
        /// <example> Example : The search will return CostCentres containing the searchTerm in the Name field.
        /// <code> 
        /// mySpec = new CostCentresSpecification().OrName("searchTerm"); 
        /// </code>
        ///This is translated to the Sql clause : [Name] LIKE '%searchTerm%'
        /// </example>
        ///<param name="searchTerm">string containing the Name</param>
        /// <returns>CostCentresSpecification</returns>        
        /// </summary>
        public CostCentresSpecification OrName(string searchTerm)
        {
            // Adds an OR branch matching names that contain the term.
            OrExpression(args => args.Name.Contains(searchTerm), nameof(OrName), searchTerm);
            return this;
        }

        #endregion

    }
}
