/*
 * Filters pension histories by the scheme reference in their identifier. The employeePensions
 * argument holds scheme references, which are matched against SchemeRef.
 */
using System.Collections.Generic;
using SDK.DomainServices;

namespace PensionProviders.DomainServices.Specifications
{
    public class PensionHistoriesToUpload : SDK.DomainServices.CompositeSpecification<SDK.DomainServices.PensionHistoryEntity>
    {
        public PensionHistoriesToUpload WithSchemeReferences(List<int> employeePensions)
        {
            AndExpression(arg => employeePensions.Contains(((PensionHistoryIdentifier)arg.UID).SchemeRef), "WithSchemeReferences", employeePensions);
            return this;
        }
    }
}
