/*
 * Narrows P60 data to the given employee references, chaining like the other specifications; an
 * empty array matches nothing.
 */
using System;
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
	public class P60DataEntitySpecification : CompositeSpecification<P60DataEntity>
	{
		public P60DataEntitySpecification WithEmployeeReferences( int[] employees )
		{
			AndExpression( arg => employees.Contains( ( (P60DataIdentifier)arg.UID ).Reference ), "WithEmployeeReferences", employees );

			return this;
		}
	}
}
