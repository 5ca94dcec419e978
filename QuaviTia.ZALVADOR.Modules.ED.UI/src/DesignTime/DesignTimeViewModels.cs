/*
 * Supplies view models for design-time data binding through one lazily created instance, whose
 * properties each ask the current service locator for a view model on every read. RegisterTypes
 * adds four view models on top of the base class registrations that these lookups draw on.
 */
namespace ED.UI.DesignTime
{
    using ED.UI.ViewModels;
    using CommonServiceLocator;

    /// <summary>
    /// this class is constructed to support the ability to bind data when developing the design and style of the user controls and views
    /// </summary>
    public class DesignTimeViewModels : Common.UI.DesignTime.DesignTimeViewModelsBase
    {
        /// <summary>
        /// Holds the single instance and stays null until Instance is first read.
        /// </summary>
        private static DesignTimeViewModels _instance;

        /// <summary>
        /// Private so that Instance is the only way to get an object of this class.
        /// </summary>
        private DesignTimeViewModels()
        {
        }

        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static DesignTimeViewModels Instance => _instance ?? (_instance = new DesignTimeViewModels());

        /// <summary>
        /// Each read does a fresh locator lookup, so whether callers share one view model depends
        /// on how the type is registered.
        /// </summary>
        public ED.UI.ViewModels.SelectDateRangeViewModel SelectDateRange => ServiceLocator.Current.GetInstance<ED.UI.ViewModels.SelectDateRangeViewModel>();

        public ED.UI.ViewModels.UploadSummaryViewModel UploadSummaryView => ServiceLocator.Current.GetInstance<ED.UI.ViewModels.UploadSummaryViewModel>();

        public ED.UI.ViewModels.UploadHistoricalPayslipsWorkflowViewModel UploadHistoricalPayslipsWorkflowViewModel => ServiceLocator.Current.GetInstance<UploadHistoricalPayslipsWorkflowViewModel>();

        public ED.UI.ViewModels.UploadCurrentPayslipsWorkflowViewModel UploadCurrentPayslipsWorkflowViewModel => ServiceLocator.Current.GetInstance<UploadCurrentPayslipsWorkflowViewModel>();

        public SettingsViewModel Settings => ServiceLocator.Current.GetInstance<SettingsViewModel>();

        public ED.UI.ViewModels.UploadCurrentPayslipsViewModel UploadCurrentPayslipsView => ServiceLocator.Current.GetInstance<ED.UI.ViewModels.UploadCurrentPayslipsViewModel>();

        public ED.UI.ViewModels.EmailResolutionViewModel EmailResolutionView => ServiceLocator.Current.GetInstance<ED.UI.ViewModels.EmailResolutionViewModel>();

        /// <inheritdoc/>
        public override void RegisterTypes()
        {
            // Calls the base first so that its registrations are kept alongside the four added
            // below.
            base.RegisterTypes();
            this.Register<SettingsViewModel>();
            this.Register<UploadHistoricalPayslipsWorkflowViewModel>();
            this.Register<UploadCurrentPayslipsWorkflowViewModel>();
            this.Register<UploadCurrentPayslipsViewModel>();
        }
    }
}
