using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for employee attachments, by court reference only.
    /// </summary>
    public class EmployeeAttachmentEntitySpecification : CompositeSpecification<EmployeeAttachmentEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public EmployeeAttachmentEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrCourtReference(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrCourtReference - 
        /// <example> Example : The search will return Court Reference containing the searchTerm in the CourtReference field.
        /// <code> 
        /// mySpec = new EmployeeAttachmentEntitySpecification().OrCourtReference("searchTerm"); 
        /// </code>
        ///This is translated to the Sql clause : [CourtReference] LIKE '%searchTerm%'
        /// </example>
        ///<param name="searchTerm">string containing the CourtReference</param>
        /// <returns>EmployeeAttachmentEntitySpecification</returns>        
        /// </summary>
        public EmployeeAttachmentEntitySpecification OrCourtReference(string searchTerm)
        {
            // Adds an OR branch matching court references that contain the term.
            OrExpression(args => args.CourtReference.Contains(searchTerm), nameof(OrCourtReference), searchTerm);
            return this;
        }

        #endregion

    }
}
