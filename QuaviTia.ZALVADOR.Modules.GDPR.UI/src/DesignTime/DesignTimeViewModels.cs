/*
 * Supplies view models for design-time views by registering design-time app services, reporting
 * helpers and view models in the base class's registrations, then resolving each view model
 * through the service locator when its property is read.
 */
namespace GDPR.UI.DesignTime
{
    using System.Diagnostics.CodeAnalysis;
    using Common.UI.DesignTime;
    using Common.UI.Reporting;
    using GDPR.AppServices.Interfaces;
    using GDPR.UI.ViewModels;
    using CommonServiceLocator;
    using global::Reporting.AppServices.Interfaces;

    [ExcludeFromCodeCoverage]
    public class DesignTimeViewModels : DesignTimeViewModelsBase
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards; the private constructor
        /// leaves Instance as the only way to obtain one.
        /// </summary>
        private static DesignTimeViewModels _instance;

        private DesignTimeViewModels()
        {
        }

        public static DesignTimeViewModels Instance => _instance ?? (_instance = new DesignTimeViewModels());

        public override void RegisterTypes()
        {
            // Always call base FIRST
            base.RegisterTypes();

            // Design-time implementations stand in for these interfaces, so view models that
            // depend on them can be constructed.
            Register<IGDPRAppService, DesignTimeGDPRAppService>();
            Register<IAppServiceReporting, DesignTimeAppServiceReporting>();

            Register<IReportStrategyFactory, UI.Reporting.ReportingStrategyFactory>();
            Register<IReportHelperService, ReportHelperService>();

            // Registered under their own types so the properties below can resolve them.
            Register<MainSearchViewModel>();
            Register<AdHocAccessRequestViewModel>();
            Register<StandardAccessRequestViewModel>();
            Register<DataCheckViewModel>();
        }

        /// <summary>
        /// Resolved again on every read; this class keeps no cached copy.
        /// </summary>
        public MainSearchViewModel MainSearch => ServiceLocator.Current.GetInstance<MainSearchViewModel>();
        public AdHocAccessRequestViewModel AdHocAccessRequest => ServiceLocator.Current.GetInstance<AdHocAccessRequestViewModel>();
        public StandardAccessRequestViewModel StandardAccessRequest => ServiceLocator.Current.GetInstance<StandardAccessRequestViewModel>();

        /// <summary>
        /// Bindings must use the name DatCheck.
        /// </summary>
        public DataCheckViewModel DatCheck => ServiceLocator.Current.GetInstance<DataCheckViewModel>();
    }
}
