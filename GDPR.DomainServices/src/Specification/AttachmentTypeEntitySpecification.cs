using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for attachment types, covering the alternate description only.
    /// </summary>
    public class AttachmentTypeEntitySpecification : CompositeSpecification<AttachmentTypeEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public AttachmentTypeEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrAlternativeDescription(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrAlternativeDescription - 
        /// <example> Example : AttachmentTypeEntity OrAlternativeDescription(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the AlternativeDescription</param>
        /// <returns>AttachmentTypeEntitySpecification</returns>        
        /// </summary>
        public AttachmentTypeEntitySpecification OrAlternativeDescription(string searchTerm)
        {
            // The method is named AlternativeDescription but tests the AlternateDescription field.
            OrExpression(args => args.AlternateDescription.Contains(searchTerm), nameof(OrAlternativeDescription), searchTerm);
            return this;
        }

        #endregion

    }
}
