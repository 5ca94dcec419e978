/*
 * Supplies the view models that the payments UI shows at design time. A lazily created single
 * instance registers a design-time payments service, a view lookup service and each view model
 * type through the base class's Register calls in RegisterTypes. Its read-only properties then
 * resolve those view models from ServiceLocator.Current on every read. They therefore rely on the
 * registrations made here being reachable through that locator. MessageAlert alone builds its view
 * model directly instead of asking the locator.
 */
using CommonServiceLocator;

using Common.UI.DesignTime;

using Payments.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using SPS.UI.ViewModels;

namespace SPS.UI.DesignTime 
{
    public class DesignTimeViewModels : DesignTimeViewModelsBase
    {
        /// <summary>
        /// Shared instance, null until Instance is first read and then reused for every later read.
        /// </summary>
        static DesignTimeViewModels _instance;

        /// <summary>
        /// Private, so Instance is the only way to obtain this class.
        /// </summary>
        DesignTimeViewModels()
        {
        }

        public static DesignTimeViewModels Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new DesignTimeViewModels();
                return _instance;
            }
        }

        public override void RegisterTypes()
        {
            // Runs the base registrations before the payments-specific ones below.
            base.RegisterTypes();

            // Maps the payments service interface to its design-time implementation, so view
            // models resolved here that depend on IAppServicePayments receive that implementation.
            this.Register<IAppServicePayments, DesignTimeAppServicePayments>();
            this.Register<IViewLookupService, DefaultViewLookupService>();

            // Concrete view models are registered by type alone so the locator can construct them,
            // and their dependencies come from the interface mappings above.
            this.Register<PaymentSettingsViewModel>();
            this.Register<PaymentSettingsBeforeViewModel>();
            this.Register<LinkAccountViewModel>();
            this.Register<PaymentsModuleViewModel>();

            this.Register<PaymentsToMakeViewModel>();
            this.Register<IssuesToResolveViewModel>();
            this.Register<AllPaymentsByBatchViewModel>();
            this.Register<AllPaymentsByPayeeViewModel>();
            this.Register<SendPaymentViewModel>();
            this.Register<SendPayeeViewModel>();
            this.Register<SendReconcileViewModel>();

            this.Register<DashboardTabViewModel>();
            this.Register<PayeesTabViewModel>();
            this.Register<PaymentsTabViewModel>();
            this.Register<PaymentsSummary>();
            this.Register<PayeesSummary>();

            this.Register<ReconcileTabViewModel>();
            this.Register<CreateTransactionViewModel>();
            this.Register<ReconcilePayeesViewModel>();
            this.Register<ReconcileEmployeesViewModel>();

            this.Register<AddPaymentsMainViewModel>();
            this.Register<AddPaymentsPayeeViewModel>();
            this.Register<AddPaymentsPaymentViewModel>();
        }

        /// <summary>
        /// Each property goes back to the locator on every read and keeps no instance of its own,
        /// so the type must already be registered in RegisterTypes.
        /// </summary>
        public AllPaymentsByBatchViewModel AllPaymentsByBatch => ServiceLocator.Current.GetInstance<AllPaymentsByBatchViewModel>();
        public AllPaymentsByPayeeViewModel AllPaymentsByPayee => ServiceLocator.Current.GetInstance<AllPaymentsByPayeeViewModel>();
        public SendPaymentViewModel SendPayments => ServiceLocator.Current.GetInstance<SendPaymentViewModel>();
        public SendPayeeViewModel SendPayees => ServiceLocator.Current.GetInstance<SendPayeeViewModel>();
        public SendReconcileViewModel SendReconcile => ServiceLocator.Current.GetInstance<SendReconcileViewModel>();
        public PaymentsToMakeViewModel PaymentsToMake => ServiceLocator.Current.GetInstance<PaymentsToMakeViewModel>();
        public IssuesToResolveViewModel IssuesToResolve => ServiceLocator.Current.GetInstance<IssuesToResolveViewModel>();
        public PaymentSettingsViewModel PaymentSettings => ServiceLocator.Current.GetInstance<PaymentSettingsViewModel>();
        public PaymentSettingsBeforeViewModel PaymentSettingsBefore => ServiceLocator.Current.GetInstance<PaymentSettingsBeforeViewModel>();
        public LinkAccountViewModel LinkAccount => ServiceLocator.Current.GetInstance<LinkAccountViewModel>();
        /// <summary>
        /// The property name differs from the type name; bindings must use PaymentsDashboard.
        /// </summary>
        public PaymentsModuleViewModel PaymentsDashboard => ServiceLocator.Current.GetInstance<PaymentsModuleViewModel>();
        public PaymentsTabViewModel PaymentsTab => ServiceLocator.Current.GetInstance<PaymentsTabViewModel>();
        public PayeesTabViewModel PayeeTab => ServiceLocator.Current.GetInstance<PayeesTabViewModel>();
        public DashboardTabViewModel DashboardTab => ServiceLocator.Current.GetInstance<DashboardTabViewModel>();


        /// <summary>
        /// Typed as the base ViewModelBase rather than the concrete alert type.
        /// </summary>
        public Druid.MVVM.WPF.ViewModel.ViewModelBase MessageAlert
        {
            get
            {
                // A new alert is built on each read by wrapping the payee returned by
                // CreatePayee(0, false) in a PayeeWrapper, without going through the locator.
                var opps = new DesignTimePayeeOperations();
                return new PayeeMessageAlertViewModel(new Wrappers.PayeeWrapper(opps.CreatePayee(0, false)));
            }
        }

        /// <summary>
        /// Reconcile view models, registered in the same group in RegisterTypes.
        /// </summary>
        public CreateTransactionViewModel CreateTransaction => ServiceLocator.Current.GetInstance<CreateTransactionViewModel>();
        public ReconcileTabViewModel Reconcile => ServiceLocator.Current.GetInstance<ReconcileTabViewModel>();
        public ReconcilePayeesViewModel ReconcilePayees => ServiceLocator.Current.GetInstance<ReconcilePayeesViewModel>();
        public ReconcileEmployeesViewModel ReconcileEmployees => ServiceLocator.Current.GetInstance<ReconcileEmployeesViewModel>();

        /// <summary>
        /// View models for adding payments, resolved the same way as the properties above.
        /// </summary>
        public AddPaymentsMainViewModel AddPaymentsMain => ServiceLocator.Current.GetInstance<AddPaymentsMainViewModel>();
        public AddPaymentsPayeeViewModel AddPaymentsPayee => ServiceLocator.Current.GetInstance<AddPaymentsPayeeViewModel>();
        public AddPaymentsPaymentViewModel AddPaymentsPayment => ServiceLocator.Current.GetInstance<AddPaymentsPaymentViewModel>();
    }

}
