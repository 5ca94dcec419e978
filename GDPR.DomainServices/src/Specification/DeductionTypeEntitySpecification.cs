using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for deduction types, by description only.
    /// </summary>
    public class DeductionTypeEntitySpecification : CompositeSpecification<DeductionTypeEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public DeductionTypeEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDescription(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrDescription - 
        /// <example> Example : DeductionTypeEntity OrDescription(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the Description</param>
        /// <returns>DeductionTypeEntitySpecification</returns>        
        /// </summary>
        public DeductionTypeEntitySpecification OrDescription(string searchTerm)
        {
            // Adds an OR branch on the description.
            OrExpression(args => args.Description.Contains(searchTerm), nameof(OrDescription), searchTerm);
            return this;
        }

        #endregion

    }
}
