/*
 * Supplies view models for design-time data binding. One lazily created instance registers the
 * import and export dashboard view models, their tab view models and two standalone ones through
 * the base class's Register helpers. Its read-only properties then fetch each of them from
 * ServiceLocator.Current.
 */
using Common.UI.DesignTime;
using DataServices.UI.ViewModels;
using DataServices.UI.ViewModels.Export;
using Druid.MVVM.WPF.Services;
using CommonServiceLocator;

namespace DataServices.UI.DesignTime
{
    public class DesignTimeViewModels : DesignTimeViewModelsBase
    {
        /// <summary>
        /// Holds the single shared instance; it stays null until Instance is first read.
        /// </summary>
        private static DesignTimeViewModels _instance;

        /// <summary>
        /// Private so that every caller has to go through Instance.
        /// </summary>
        private DesignTimeViewModels()
        {
        }

        public static DesignTimeViewModels Instance
        {
            get
            {
                // Creates the object on the first read only; later reads return that same object.
                if (_instance == null)
                {
                    _instance = new DesignTimeViewModels();
                }

                return _instance;
            }
        }

        public override void RegisterTypes()
        {
            // Runs the base class's registrations before adding this module's types.
            base.RegisterTypes();

            // Maps the interface to DefaultViewLookupService, so a request for IViewLookupService
            // resolves to that class.
            Register<IViewLookupService, DefaultViewLookupService>();

            // Registers each concrete view model under its own type, so the properties below can
            // fetch it by class.
            Register<ImportDashboardViewModel>();
            Register<ViewModels.Import.ImportDataTabViewModel>();
            Register<ViewModels.Import.ImportHistoryTabViewModel>();
            Register<ViewModels.Import.SchemeUpdateTabViewModel>();
            Register<ViewModels.Import.SchemeSyncTabViewModel>();

            Register<ExportDashboardViewModel>();
            Register<ViewModels.Export.ExportSendTabViewModel>();
            Register<ViewModels.Export.ExportConfirmTabViewModel>();
            Register<ViewModels.Export.ExportErrorsTabViewModel>();
            Register<ViewModels.Export.ExportHistoryTabViewModel>();

            Register<ExportHistoryViewModel>();
            Register<ConstraintViewModel>();
        }

        /// <summary>
        /// Queries the locator again on every read; whether the same object comes back depends on
        /// how the type was registered.
        /// </summary>
        public ImportDashboardViewModel ImportDashboard => ServiceLocator.Current.GetInstance<ImportDashboardViewModel>();
        public ViewModels.Import.ImportDataTabViewModel ImportDataTab => ServiceLocator.Current.GetInstance<ViewModels.Import.ImportDataTabViewModel>();
        public ViewModels.Import.ImportHistoryTabViewModel ImportHistoryTab => ServiceLocator.Current.GetInstance<ViewModels.Import.ImportHistoryTabViewModel>();
        public ViewModels.Import.SchemeUpdateTabViewModel SchemeUpdateTab => ServiceLocator.Current.GetInstance<ViewModels.Import.SchemeUpdateTabViewModel>();
        public ViewModels.Import.SchemeSyncTabViewModel SchemeSyncTab => ServiceLocator.Current.GetInstance<ViewModels.Import.SchemeSyncTabViewModel>();


        public ExportDashboardViewModel ExportDashboard => ServiceLocator.Current.GetInstance<ExportDashboardViewModel>();
        public ExportSendTabViewModel ExportSendTab => ServiceLocator.Current.GetInstance<ExportSendTabViewModel>();
        public ExportConfirmTabViewModel ExportConfirmTab => ServiceLocator.Current.GetInstance<ExportConfirmTabViewModel>();
        public ExportErrorsTabViewModel ExportErrorsTab => ServiceLocator.Current.GetInstance<ExportErrorsTabViewModel>();
        public ExportHistoryTabViewModel ExportHistoryTab => ServiceLocator.Current.GetInstance<ExportHistoryTabViewModel>();

        /// <summary>
        /// Returns the standalone export history view model, separate from the ExportHistoryTab tab
        /// view model above.
        /// </summary>
        public ExportHistoryViewModel ExpportHistoryViewModel => ServiceLocator.Current.GetInstance<ExportHistoryViewModel>();
        public ConstraintViewModel Constraints => ServiceLocator.Current.GetInstance<ConstraintViewModel>();
    }
}
