using System;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// The UpdateHistory specification.
    /// </summary>
    public class UpdateHistoryEntitySpecification : CompositeSpecification<UpdateHistoryEntity>
    {
        /// <summary>
        /// Specification to filter on date.
        /// </summary>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <returns>
        /// The <see cref="UpdateHistoryEntitySpecification"/>.
        /// </returns>
        public UpdateHistoryEntitySpecification UpdateHistoryProcessDate(DateTime date)
        {
            // Strictly before the given date, so records processed on that exact instant are
            // excluded. This is an And condition and narrows any other conditions on the
            // specification.
            this.AndExpression(args => args.ProcessDate < date, "UpdateHistoryProcessDate", date);
            return this;
        }
    }
}
