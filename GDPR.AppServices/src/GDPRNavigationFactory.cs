/*
 * Registers how navigation objects are built for the Company type: each one wraps a fresh company
 * data proxy over the context the factory passes in.
 */
namespace GDPR.AppServices
{
    using GDPR.AppServices.DataProxies;
    using GDPR.DomainServices.Navigation;
    using GDPR.DomainServices.Projections;
    using SDK.AppServices;
    using SDK.DomainServices;

    public class GDPRNavigationFactory : NavigationFactory
    {
        #region Constructors and Destructors

        public GDPRNavigationFactory(ICommonContext context)
            : base(context)
        {
        }

        #endregion

        protected override void RegisterCreateMethods()
        {
            // The second lambda parameter is ignored.
            base.Register(typeof(Company), (c, p) => new CompanyNavigation(new CompanyNavigationDataProxy(c)));
        }
    }
}
