/*
 * Supplies view models for design-time use through one shared instance. RegisterTypes adds this
 * module's registrations on top of those made by DesignTimeViewModelsBase. The read-only
 * properties then resolve each view model from CommonServiceLocator's current locator. The
 * properties register nothing themselves, so they depend on what RegisterTypes and the base class
 * have put into the container behind ServiceLocator.Current.
 */
using Autoenrolment.AppServices.Interfaces;

using AE.UI.ViewModels;
using Common.UI.Interfaces;
using QuaviTia.SSDP.SLS.Core;

using AECommon.DesignTime;

using Common.UI.DesignTime;
using Common.UI.Reporting;
using AE.UI.Helpers.Reporting;
using Reporting.AppServices.Interfaces;

using MSLocator = CommonServiceLocator;

namespace AE.UI.DesignTime
{
    public class DesignTimeViewModels : DesignTimeViewModelsBase
    {
        /// <summary>
        /// Private, so Instance is the only way to obtain an object of this class.
        /// </summary>
        private DesignTimeViewModels() { }

        private static DesignTimeViewModels _instance;
        /// <summary>
        /// Built on the first read of Instance and reused on every later read, because the ?? only
        /// constructs a new object while _instance is still null.
        /// </summary>
        public static DesignTimeViewModels Instance => _instance ?? (_instance = new DesignTimeViewModels());

        public override void RegisterTypes()
        {
            // Keeps whatever the base class registers; the module-specific entries below are added
            // after those.
            base.RegisterTypes();

            // Each two-argument call pairs a service interface with the type to build for it. Most
            // targets here are DesignTime classes, but the report strategy factory and the report
            // helper service are mapped to AE's normal implementations.
            this.Register<ISLSSoftware, DesignTimeSLS>();

            this.Register<IAppServiceAE, DesignTimeAppServiceAE>();
            this.Register<IAppServiceReporting, DesignTimeAppServiceReporting>();
            this.Register<ISubscriptionLicensingService, DesignTimeSubscriptionLicensingService>();
            this.Register<IModuleLicenceInformation, DesignTimeModuleLicenceInformation>();
            this.Register<IReportStrategyFactory, AEReportStrategyFactory>();
            this.Register<IReportHelperService, ReportHelperService>();

            // The concrete view models are registered under their own type, so the properties
            // below can ask the locator for them directly.
            Register<PensionAssessmentViewModel>();
            Register<WorkerPostponementViewModel>();
            Register<ManagePensionPaymentsViewModel>();
            Register<SendPensionCorrespondenceViewModel>();

            Register<OptInSingleViewModel>();
            Register<OptOutSingleViewModel>();
            Register<PostponementSingleViewModel>();
            Register<OptInMultipleViewModel>();
            Register<OptOutMultipleViewModel>();
            Register<PostponementMultipleViewModel>();

            Register<SettingsViewModel>();
            Register<ImportViewModel>();
            Register<ExportViewModel>();
            Register<GroupsAndPaymentSourceEditorViewModel>();
            Register<SendPensionCorrespondenceDialogViewModel>();
            Register<PrintEmployeeErrorsViewModel>();
        }

        /// <summary>
        /// Every read goes back to the locator rather than caching the result. Whether the same
        /// object comes back each time depends on how the type was registered.
        /// </summary>
        public PensionAssessmentViewModel PensionAssessment => MSLocator.ServiceLocator.Current.GetInstance<PensionAssessmentViewModel>();
        public WorkerPostponementViewModel WorkerPostponement => MSLocator.ServiceLocator.Current.GetInstance<WorkerPostponementViewModel>();
        public ManagePensionPaymentsViewModel ManagePensionPayments => MSLocator.ServiceLocator.Current.GetInstance<ManagePensionPaymentsViewModel>();
        public SendPensionCorrespondenceViewModel SendPensionCorrespondence => MSLocator.ServiceLocator.Current.GetInstance<SendPensionCorrespondenceViewModel>();

        public OptInSingleViewModel OptInSingle => MSLocator.ServiceLocator.Current.GetInstance<OptInSingleViewModel>();
        public OptOutSingleViewModel OptOutSingle => MSLocator.ServiceLocator.Current.GetInstance<OptOutSingleViewModel>();
        public PostponementSingleViewModel PostponementSingle => MSLocator.ServiceLocator.Current.GetInstance<PostponementSingleViewModel>();

        public OptInMultipleViewModel OptInMultiple => MSLocator.ServiceLocator.Current.GetInstance<OptInMultipleViewModel>();
        public OptOutMultipleViewModel OptOutMultiple => MSLocator.ServiceLocator.Current.GetInstance<OptOutMultipleViewModel>();
        public PostponementMultipleViewModel PostponementMultiple => MSLocator.ServiceLocator.Current.GetInstance<PostponementMultipleViewModel>();

        public SettingsViewModel Settings => MSLocator.ServiceLocator.Current.GetInstance<SettingsViewModel>();
        public ImportViewModel Import => MSLocator.ServiceLocator.Current.GetInstance<ImportViewModel>();
        public ExportViewModel Export => MSLocator.ServiceLocator.Current.GetInstance<ExportViewModel>();
        public GroupsAndPaymentSourceEditorViewModel GroupsAndPaymentSourceEditor => MSLocator.ServiceLocator.Current.GetInstance<GroupsAndPaymentSourceEditorViewModel>();
        public SendPensionCorrespondenceDialogViewModel SendPensionCorrespondenceDialog => MSLocator.ServiceLocator.Current.GetInstance<SendPensionCorrespondenceDialogViewModel>();
        public PrintEmployeeErrorsViewModel PrintEmployeeErrors => MSLocator.ServiceLocator.Current.GetInstance<PrintEmployeeErrorsViewModel>();
        public EmployeeExclusionsViewModel EmployeeExclusionsViewModel => MSLocator.ServiceLocator.Current.GetInstance<EmployeeExclusionsViewModel>();
    }
}
