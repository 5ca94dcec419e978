using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for deduction history, by description only.
    /// </summary>
    public class DeductionHistoryEntitySpecification : CompositeSpecification<DeductionHistoryEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public DeductionHistoryEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDescription(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrDescription - 
        /// <example> Example : DeductionHistoryEntity OrDescription(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the Description</param>
        /// <returns>DeductionHistoryEntitySpecification</returns>        
        /// </summary>
        public DeductionHistoryEntitySpecification OrDescription(string searchTerm)
        {
            // Adds an OR branch on the description.
            OrExpression(args => args.Description.Contains(searchTerm), nameof(OrDescription), searchTerm);
            return this;
        }

        #endregion

    }
}
