/*
 * Builds a filter over historical pension data rows by ANDing predicates on the identifier's
 * ProcessDate and Reference. Each method returns the same instance so calls chain, and each call
 * narrows the result further.
 */
using System;
using System.Linq;
using SDK.DomainServices;


namespace ExportDocuments.DomainServices.Specifications
{
    public class HistoricalPensionDataSpecification : CompositeSpecification<ViewOnlinepayslipsHistoricalPensionDataEntity>
    {
        /// <summary>
        /// A strict bound; pairing OnOrAfter(a) with Before(b) selects the half-open range from a
        /// up to but not including b. The full DateTime is compared, time of day included.
        /// </summary>
        public HistoricalPensionDataSpecification Before( DateTime date )
		{
			AndExpression( arg => ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).ProcessDate < date, "Before", date );

			return this;
		}

		public HistoricalPensionDataSpecification OnOrBefore( DateTime date )
		{
			AndExpression( arg => ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).ProcessDate <= date, "OnOrBefore", date );

			return this;
		}

		public HistoricalPensionDataSpecification After( DateTime date )
		{
			AndExpression( arg => ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).ProcessDate > date, "After", date );

			return this;
		}

		public HistoricalPensionDataSpecification OnOrAfter( DateTime date )
		{
			AndExpression( arg => ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).ProcessDate >= date, "OnOrAfter", date );

			return this;
		}

		public HistoricalPensionDataSpecification WithReference( int empRef )
		{
			AndExpression( arg => ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).Reference == empRef, "WithReference", empRef );

			return this;
		}

		/// <summary>
		/// An empty array matches no rows.
		/// </summary>
		public HistoricalPensionDataSpecification WithReferences( int[] empRefs )
		{
			AndExpression( arg => empRefs.Contains( ( arg.UID as ViewOnlinepayslipsHistoricalPensionDataIdentifier ).Reference ), "WithReferences", empRefs );

			return this;
		}
	}
}
