/*
 * Finds a pension scheme by its numeric scheme reference for settings-override navigation. It
 * passes a scheme-reference specification to FindOne on the context's pension scheme set.
 */
namespace Autoenrolment.AppServices.DataProxies
{
    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
    using Autoenrolment.DomainServices.Projections;
    using Autoenrolment.DomainServices.Specifications;

    using SDK.DomainServices;

    using SettingsOverride = Autoenrolment.DomainServices.Projections.AutoEnrolmentSettingsOverride;

    public class AESettingsOverrideNavigationDataProxy : BaseDataProxy, IAESettingsOverrideNavigationDataProxy
    {
        public AESettingsOverrideNavigationDataProxy(ICommonContext context)
            : base(context)
        {
        }

        public PensionScheme GetPensionScheme(int schemeReference)
        {
            // Only the scheme reference is matched, and no other scheme field narrows the result.
            return this.Context.PensionSchemes.FindOne<PensionScheme>(
                new PensionSchemeEntitySpecification().WithSchemeReference(schemeReference));
        }
    }
}
