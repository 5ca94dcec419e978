namespace GDPR.DomainServices.Specification
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using SDK.DomainServices;

    /// <summary>
    /// The VarianceReport specification.
    /// </summary>
    public class VarianceReportEntitySpecification : CompositeSpecification<VarianceReportEntity>
    {
        /// <summary>
        /// Multi field search utilising single search term  .
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="VarianceReportEntitySpecification"/>.
        /// </returns>
        public VarianceReportEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // searching by default on all VarianceReport fields
            this.OrDescription(searchTerm);
            // Only the free-text description is searched by default, since it is the one field
            // here that can hold personal text.
            return this;
        }

        /// <summary>
        /// The or Description.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="VarianceReportEntitySpecification"/>.
        /// </returns>
        public VarianceReportEntitySpecification OrDescription(string searchTerm)
        {
            // Substring match on the description, so a surname embedded in longer text is still
            // found.
            this.OrExpression(args => args.Description.Contains(searchTerm), "OrDescription", searchTerm);
            return this;
        }
    }
}
