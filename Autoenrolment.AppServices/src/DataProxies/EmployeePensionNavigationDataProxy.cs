/*
 * Finds the pension scheme behind an employee pension identifier for navigation. Only the
 * identifier's scheme reference is used to build the lookup specification.
 */
namespace Autoenrolment.AppServices.DataProxies
{
    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
    using Autoenrolment.DomainServices.Projections;
    using Autoenrolment.DomainServices.Specifications;

    using SDK.DomainServices;

    using SettingsOverride = Autoenrolment.DomainServices.Projections.AutoEnrolmentSettingsOverride;

    public class EmployeePensionNavigationDataProxy : BaseDataProxy, IEmployeePensionNavigationDataProxy
    {
        public EmployeePensionNavigationDataProxy(ICommonContext context)
            : base(context)
        {
        }

        public PensionScheme GetPensionScheme(EmployeePensionIdentifier employeePensionUid)
        {
            // Only SchemeReference is read from the identifier, so any two employee pensions with
            // the same scheme reference resolve to the same scheme.
            return this.Context.PensionSchemes.FindOne<PensionScheme>(
                new PensionSchemeEntitySpecification().WithSchemeReference(employeePensionUid.SchemeReference));
        }
    }
}
