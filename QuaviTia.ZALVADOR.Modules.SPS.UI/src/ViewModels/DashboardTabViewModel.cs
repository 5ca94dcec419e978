/*
 * Hosts the dashboard tab with two summary components, one for payments and one for payees. Both
 * components regenerate their items on Initialise and on each DataRefreshed general message
 * received after initialisation. Choosing a dashboard item broadcasts a TabMessage on the default
 * messenger. Every change to IsProcessing broadcasts a started or complete message carrying the
 * loading text.
 */
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Payments.AppServices.Interfaces;
using Common.UI.Services;
using Common.UI.ViewModel;
using SPS.UI.Messaging;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
  public class DashboardTabViewModel : PersistingViewModel
  {
    private DashboardSummary _paymentsComponent;
    private DashboardSummary _payeesComponent;

    public DashboardTabViewModel(INavigationService ns, IDialogService dialogService, IAppServicePayments paymentsService): base(ns)
    {
      PersistMessageListeners = true;
      MessengerInstance.Register<GeneralMessage>(this, HandleMessage);
    }

    #region Properties

    public string Header => ResourceHelper.GetString("DashboardTabHeader");

    public int Tag => (int) DashboardItemEnum.Dashboard;

    /// <summary>
    /// Each component is resolved from the container on first access and cached, so later
    /// regenerations reuse the same instance.
    /// </summary>
    public DashboardSummary PaymentsViewModel => _paymentsComponent ?? (_paymentsComponent = ServiceContainer.Instance.Resolve<PaymentsSummary>());
    public DashboardSummary PayeesViewModel   => _payeesComponent ?? (_payeesComponent = ServiceContainer.Instance.Resolve<PayeesSummary>());

    #endregion

    #region Commands

    private RelayCommand<DashboardItem> _itemCommand;

    /// <summary>
    /// Uses Messenger.Default, unlike the other messages here, which go through MessengerInstance.
    /// </summary>
    public RelayCommand<DashboardItem> ItemCommand => _itemCommand
                                                        ?? (_itemCommand = new RelayCommand<DashboardItem>(di => Messenger.Default.Send(new TabMessage(di))));
    #endregion

    public override void Initialise(IView view)
    {
      base.Initialise(view);
      UpdateSummaryData();
    }

    private void HandleMessage(GeneralMessage gm)
    {
      // Refreshes arriving before initialisation are ignored, because Initialise generates the
      // summaries itself.
      if (gm.MessageId == GeneralMessagesEnum.DataRefreshed && IsInitialised)
      {
        // Go fetch
        UpdateSummaryData();
      }
    }

    private void UpdateSummaryData(bool refresh = false)
    {
      PaymentsViewModel.GenerateItems();
      PayeesViewModel.GenerateItems();
    }

    public override bool IsProcessing
    {
      get => base.IsProcessing;
      set
      {
        base.IsProcessing = value;
        // Setting true sends ProcessingStarted and setting false sends ProcessingComplete, each
        // with the same resource text. Repeated sets of the same value send again.
        MessengerInstance.Send(new GeneralMessage(value ? GeneralMessagesEnum.ProcessingStarted : GeneralMessagesEnum.ProcessingComplete)
        {
          Message = ResourceHelper.GetString("LoadingDashbaordMessage")
        });
      }
    }

    public int WebHelpId => ResourceHelper.GetInt32("WebHelp.Payments.DashboardTab");
  }
}
