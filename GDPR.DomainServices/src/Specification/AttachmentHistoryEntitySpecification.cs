using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for attachment history records across the alternate description and court
    /// reference.
    /// </summary>
    public class AttachmentHistoryEntitySpecification : CompositeSpecification<AttachmentHistoryEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public AttachmentHistoryEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Both fields are ORed, so a record matches if either contains the term.
            OrAlternateDescription(searchTerm);
            OrCourtReference(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrAlternateDescription - 
        /// <example> Example : AttachmentHistoryEntity OrAlternateDescription(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the AlternateDescription</param>
        /// <returns>AttachmentHistoryEntitySpecification</returns>        
        /// </summary>
        public AttachmentHistoryEntitySpecification OrAlternateDescription(string searchTerm)
        {
            // Substring match; the method name and term are passed along with the expression to
            // identify this criterion.
            OrExpression(args => args.AlternateDescription.Contains(searchTerm), nameof(OrAlternateDescription), searchTerm);
            return this;
        }

        /// <summary>
        /// OrCourtReference - 
        /// <example> Example : AttachmentHistoryEntity OrCourtReference(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the CourtReference</param>
        /// <returns>AttachmentHistoryEntitySpecification</returns>        
        /// </summary>
        public AttachmentHistoryEntitySpecification OrCourtReference(string searchTerm)
        {
            // Adds an OR branch matching court references that contain the term.
            OrExpression(args => args.CourtReference.Contains(searchTerm), nameof(OrCourtReference), searchTerm);
            return this;
        }

        #endregion

    }
}
