/*
 * Hosts the payments module shell: it builds four tab view models, shows the selected one through
 * its own navigation service, and drives a full data refresh. The refresh command sets
 * IsProcessing, which disables the command, then broadcasts RefreshingAllData and starts a lazily
 * built async loader that calls the payments service's RefreshFromSips. When the loader succeeds,
 * it clears IsProcessing, broadcasts DataRefreshed and formats the last-updated text. Messenger
 * messages from other view models select a tab, show or clear the processing banner, or cancel.
 * SelectedItem relies on the navigation service created in Initialise, so Initialise must run
 * before any tab is selected; ViewHasLoaded then selects the first tab and starts the first
 * refresh.
 */
using System;
using System.Collections.ObjectModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Payments.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.Services;
using Common.UI.ViewModel;
using SPS.UI.Helpers;
using SPS.UI.Messaging;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
    /// <summary>
    ///     The main payments module view model
    /// </summary>
    public class PaymentsModuleViewModel : PersistingViewModel
    {
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewProvider _viewProvider;
        private readonly IAppServicePayments _paymentsService;
        /// <summary>
        /// Created on first use by AllDataLoader, so every refresh restarts the same loader
        /// instance.
        /// </summary>
        private AsyncProcessorBase _allDataLoader;
        private RelayCommand _refreshDataCommand;
        private string _processingMessage;
        private string _lastUpdated;

        private SingleWindowNavigationService _localNavService;
        /// <summary>
        /// Written by the loader's background delegate and read by its completion callback; null
        /// there produces the "never updated" text.
        /// </summary>
        private DateTime? _lastUpdatedFromService;
        private ViewModelBase _selectedItem;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PaymentsModuleViewModel" /> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="viewProvider"></param>
        /// <param name="viewModelLocator"></param>
        /// <param name="paymentsService"></param>
        public PaymentsModuleViewModel(INavigationService ns, IAppServicePayments paymentsService,
            IViewProvider viewProvider, IViewModelLocator viewModelLocator)
            : base(ns)
        {
            _viewProvider = viewProvider;
            _viewModelLocator = viewModelLocator;
            _paymentsService = paymentsService;

            // The order here is the tab order, and ViewHasLoaded selects index 0, the dashboard.
            ViewModels = new ObservableCollection<ViewModelBase>
            {
                _viewModelLocator.Resolve<DashboardTabViewModel>(),
                _viewModelLocator.Resolve<PaymentsTabViewModel>(),
                _viewModelLocator.Resolve<PayeesTabViewModel>(),
                _viewModelLocator.Resolve<ReconcileTabViewModel>()
            };
            // SelectedItem is set first, which shows that view, and only then is the item's
            // optional NavigatedTo callback run, so the callback sees the new selection already in
            // place.
            Messenger.Default.Register<TabMessage>(this, tm =>
            {
                SelectedItem = tm.Item.ViewModel;
                tm.Item.NavigatedTo?.Invoke();
            });
            MessengerInstance.Register<GeneralMessage>(this, HandleGeneralMessages);
            MessengerInstance.Register<AuthorisationMessage>(this, HandleAuthorisationMessage);
        }

        /// <summary>
        /// Only Cancel is acted on; every other authorisation message id is ignored.
        /// </summary>
        private void HandleAuthorisationMessage(AuthorisationMessage gm)
        {
            if ((gm.MessageId == AuthorisationMessageEnum.Cancel)) OnCancel();
        }

        /// <summary>
        /// Ids other than these two fall through unchanged. Clearing the message to empty makes
        /// ProcessingMessage fall back to its default text.
        /// </summary>
        private void HandleGeneralMessages(GeneralMessage gm)
        {
            switch (gm.MessageId)
            {
                case GeneralMessagesEnum.ProcessingStarted:
                    ProcessingMessage = gm.Message;
                    IsProcessing = true;
                    break;
                case GeneralMessagesEnum.ProcessingComplete:
                    IsProcessing = false;
                    ProcessingMessage = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Built once. The first delegate runs the refresh with DateTime.MinValue and stores the
        /// returned date; the second is the completion callback, which does nothing unless the
        /// state is Successful.
        /// </summary>
        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                if (_allDataLoader == null)
                    _allDataLoader = new DataServiceAsyncProperty<DateTime?>(() =>
                    {
                        // Start process to refresh from Sips
                        var results = _paymentsService.RefreshOperations.RefreshFromSips(DateTime.MinValue);
                        _lastUpdatedFromService = results.Data;
                        return new DataServiceResult<DateTime?>(results.Validation, results.Data);
                    }, ca =>
                    {
                        // Wait for the request to complete, then publish messages to other view models
                        if (ca.State == AsyncProcessorState.Successful)
                        {
                            // Validation is checked before busy state is cleared and DataRefreshed
                            // is sent; PaymentsTabViewModel reloads its summary figures on that
                            // message.
                            this.CheckDataResult(ca.Result.Validation);
                            IsProcessing = false;
                            MessengerInstance.Send(new GeneralMessage(GeneralMessagesEnum.DataRefreshed));

                            var formatter = new RelativeDateFormatter(ResourceHelper.GetString("LastUpdatedFormat"),
                                ResourceHelper.GetString("LastUpdatedToday"),
                                ResourceHelper.GetString("LastUpdatedYesterday"));
                            // A null date skips the formatter and uses the LastUpdatedNever
                            // resource instead.
                            if (!_lastUpdatedFromService.HasValue)
                            {
                                LastUpdated = ResourceHelper.GetString("LastUpdatedNever");
                            }
                            else
                                LastUpdated = formatter.GetFormattedDate(_lastUpdatedFromService);
                        }
                    });

                return _allDataLoader;
            }
        }

        /// <summary>
        ///     Refreshes all data <RelayCommand />
        /// </summary>
        public RelayCommand RefreshDataCommand
        {
            get
            {
                // CanExecute is CanRefreshData, so the command is disabled while IsProcessing is
                // true.
                if (_refreshDataCommand == null)
                    _refreshDataCommand = new RelayCommand(ReloadData, CanRefreshData);
                return _refreshDataCommand;
            }
        }

        /// <summary>
        ///     Gets or sets the processing message.
        /// </summary>
        /// <value>
        ///     The processing message.
        /// </value>
        public string ProcessingMessage
        {
            get
            {
                // Null or empty falls back to RetrievingSipsDataMessage, so after
                // ProcessingComplete the banner reverts to that default.
                return !string.IsNullOrEmpty(_processingMessage)
                    ? _processingMessage
                    : ResourceHelper.GetString("RetrievingSipsDataMessage");
            }
            set { Set(() => ProcessingMessage, ref _processingMessage, value); }
        }

        /// <summary>
        /// Keeps IsBusy in step with IsProcessing and re-queries the refresh command so its enabled
        /// state follows each change.
        /// </summary>
        public override bool IsProcessing
        {
            get { return base.IsProcessing; }
            set
            {
                // Skipping equal values means CanExecuteChanged is raised only on a real change.
                if (value != IsProcessing)
                {
                    base.IsProcessing = IsBusy = value;
                    RefreshDataCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private bool CanRefreshData()
        {
            return !IsProcessing;
        }

        /// <summary>
        /// IsProcessing is set first so the command is disabled before the loader starts; true is
        /// the same flag PaymentsTabViewModel passes when it wants a refresh.
        /// </summary>
        private void ReloadData()
        {
            IsProcessing = true;
            MessengerInstance.Send(new GeneralMessage(GeneralMessagesEnum.RefreshingAllData));
            AllDataLoader.Start(true);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);
            // An empty tab list skips selection but still refreshes.
            if (ViewModels.Count > 0) SelectedItem = ViewModels[0];
            ReloadData();
        }

        /// <summary>
        ///     Gets or sets the last updated.
        /// </summary>
        /// <value>
        ///     The last updated.
        /// </value>
        public string LastUpdated
        {
            get { return _lastUpdated; }
            set { Set(() => LastUpdated, ref _lastUpdated, value); }
        }

        public ObservableCollection<ViewModelBase> ViewModels { get; set; }

        /// <summary>
        /// Set returns true only when the value changes. The view shown is the one the locator
        /// resolves for the selected item's type, which is not necessarily the instance held in
        /// ViewModels.
        /// </summary>
        public ViewModelBase SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Set(() => SelectedItem, ref _selectedItem, value))
                {
                    if (_viewModelLocator.Resolve(value.GetType()) is ViewModelBase vm)
                        _localNavService.ShowViewModel(vm);
                }
            }
        }

        public override void Initialise(IView view)
        {
            // The navigation service is bound to this view before base initialisation runs.
            _localNavService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);
            var paymentsVM = ServiceContainer.Instance.Resolve<PaymentsTabViewModel>();
            // Starts the payments tab's issue count now, through the service container, so its Tag
            // is filled before that tab is opened.
            paymentsVM.CountOfIssuesProperty.Start();
            base.Initialise(view);
        }

        public string Title
        {
            get
            {
                var title = ResourceHelper.GetString("ProductName");
                // The mock suffix appears only when the service is the design-time implementation.
                if (_paymentsService is DesignTime.DesignTimeAppServicePayments) 
                    title += " - MOCK DATA SERVICE ACTIVE";
                return title;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            if (ViewModels != null)
            {
                // Each child is asked to close with a no-op callback, so its answer is ignored
                // before the base closing logic runs with the caller's callback.
                foreach (var childVm in ViewModels) childVm.RequestCloseAction?.Invoke(b => { });
            }

            base.OnClosing(closingAction);
        }
    }
}
