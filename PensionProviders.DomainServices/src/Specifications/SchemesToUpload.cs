/*
 * Chainable filters over pension schemes that keep qualifying schemes, or those whose provider
 * reference equals the given one exactly.
 */
using SDK.DomainServices;

namespace PensionProviders.DomainServices.Specifications
{
    public class SchemesToUpload : SDK.DomainServices.CompositeSpecification<SDK.DomainServices.PensionSchemeEntity>
    {
        public SchemesToUpload ForDataServiceSchemes()
        {
            AndExpression(arg => arg.QualifyingScheme == true, "WithQualifyingScheme", null);
            return this;
        }

        public SchemesToUpload WithProviderRef(string providerRef)
        {
            // Exact equality, with no trimming or case folding.
            AndExpression(arg => arg.ProvidersReference == providerRef, "WithProviderRef", providerRef);
            return this;
        }
    }
}
