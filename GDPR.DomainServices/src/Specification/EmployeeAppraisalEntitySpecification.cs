using System;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for employee appraisals, plus a date filter that narrows results.
    /// </summary>
    public class EmployeeAppraisalEntitySpecification : CompositeSpecification<EmployeeAppraisalEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public EmployeeAppraisalEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Reviewer and notes are ORed; the date filter is not applied by the multi-field
            // search.
            OrReviewedBy(searchTerm);
            OrNotes(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrReviewedBy - 
        /// <example> Example : The search will return Employee Appraisals containing the searchTerm in the ReviewedBy field.
        /// <code> 
        /// mySpec = new EmployeeAppraisalEntitySpecification().OrReviewedBy("searchTerm"); 
        /// </code>
        ///This is translated to the Sql clause : [ReviewedBy] LIKE '%searchTerm%'
        /// </example>
        ///<param name="searchTerm">string containing the ReviewedBy</param>
        /// <returns>EmployeeAppraisalEntitySpecification</returns>        
        /// </summary>
        public EmployeeAppraisalEntitySpecification OrReviewedBy(string searchTerm)
        {
            // Adds an OR branch on the reviewer.
            OrExpression(args => args.ReviewedBy.Contains(searchTerm), nameof(OrReviewedBy), searchTerm);
            return this;
        }

        /// <summary>
        /// OrNotes - 
        /// <example> Example : The search will return Employee Appraisals containing the searchTerm in the Notes field.
        /// <code> 
        /// mySpec = new EmployeeAppraisalEntitySpecification().OrNotes("searchTerm"); 
        /// </code>
        ///This is translated to the Sql clause : [Notes] LIKE '%searchTerm%'
        /// </example>
        ///<param name="searchTerm">string containing the Notes</param>
        /// <returns>EmployeeAppraisalEntitySpecification</returns>        
        /// </summary>
        public EmployeeAppraisalEntitySpecification OrNotes(string searchTerm)
        {
            // Adds an OR branch on the free-text notes.
            OrExpression(args => args.Notes.Contains(searchTerm), nameof(OrNotes), searchTerm);
            return this;
        }

        /// <summary>
        /// Restricts results to appraisals strictly before the given date; an appraisal on that
        /// exact date is excluded.
        /// </summary>
        public EmployeeAppraisalEntitySpecification AppraisalDate(DateTime date)
        {
            // Uses AND, unlike the search criteria, so it narrows the result set; the null check
            // drops appraisals with no date.
            this.AndExpression(
                args => ((args.DateOfAppraisal != null) && (args.DateOfAppraisal < date)), nameof(AppraisalDate), 
                date);

            return this;

        }


        #endregion

    }
}
