using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for custom reports, by description only.
    /// </summary>
    public class CustomReportEntitySpecification : CompositeSpecification<CustomReportEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public CustomReportEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDescription(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrDescription - 
        /// <example> Example : CustomReportEntity OrDescription(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the Description</param>
        /// <returns>CustomReportEntitySpecification</returns>        
        /// </summary>
        public CustomReportEntitySpecification OrDescription(string searchTerm)
        {
            // Adds an OR branch on the description.
            OrExpression(args => args.Description.Contains(searchTerm), nameof(OrDescription), searchTerm);
            return this;
        }

        #endregion

    }
}
