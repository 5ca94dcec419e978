namespace SPS.UI.Commands
{
    using Common.UI.Commands;
    using Common.UI.Interfaces;
    using Common.UI.Services;
    using Druid.MVVM.WPF.Services;
    using Payments.AppServices.Interfaces;
    using SPS.UI.ViewModels;

    /// <summary>
    /// Opens the payment settings: the settings screen once payments are enabled, else the screen
    /// with the steps that come before (open an account, link the payroll). A service not given
    /// is taken from the module's container when the command runs.
    /// </summary>
    public class LaunchPaymentSettingsCommand : LauncherCommand
    {
        private readonly IAppServicePayments _paymentsService;
        private readonly INavigationService _navigationService;

        public LaunchPaymentSettingsCommand(IAppServicePayments paymentsService, INavigationService navigationService)
            : base(SPSCommandIdentifiers.SHOW_PAYMENT_SETTINGS_COMMAND)
        {
            _paymentsService = paymentsService;
            _navigationService = navigationService;
        }

        public override ICommandResult Execute()
        {
            var paymentsService = _paymentsService ?? ServiceContainer.Instance.Resolve<IAppServicePayments>();
            var navigationService = _navigationService ?? ServiceContainer.Instance.Resolve<INavigationService>();

            var enabled = paymentsService.SettingsOperations.IsPaymentsEnabled();
            if (enabled.Validation.Succeeded && enabled.Data)
            {
                navigationService.ShowMainViewModel<PaymentSettingsViewModel>(true);
            }
            else
            {
                navigationService.ShowMainViewModel<PaymentSettingsBeforeViewModel>(true);
            }

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            return new LaunchPaymentSettingsCommand(_paymentsService, _navigationService);
        }
    }
}
