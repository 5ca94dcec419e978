using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for departments, by department name only.
    /// </summary>
    public class DepartmentEntitySpecification : CompositeSpecification<DepartmentEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public DepartmentEntitySpecification MultiFieldSearch(string searchTerm)
        {
            OrDepartmentName(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrDepartmentName - 
        /// <example> Example : DepartmentEntity OrDepartmentName(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the DepartmentName</param>
        /// <returns>DepartmentEntitySpecification</returns>        
        /// </summary>
        public DepartmentEntitySpecification OrDepartmentName(string searchTerm)
        {
            // Adds an OR branch on the department name.
            OrExpression(args => args.DepartmentName.Contains(searchTerm), nameof(OrDepartmentName), searchTerm);
            return this;
        }

        #endregion

    }
}
