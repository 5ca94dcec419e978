/*
 * Runs a setup wizard with three steps: intro, task list and complete. Initialise builds a
 * register task and a sync task and listens to their property changes so that CanMoveNext is
 * re-raised. It then loads the providers and, only if that load succeeds, makes a single-window
 * navigation service and selects the first step. Each step change sets four show/enable flags and
 * pushes them to the commands and bindings through RefreshCommandState. When the view is
 * activated, each invalid provider gets a warning; saving asks the host to close, and closing also
 * closes the view held by the local navigation service.
 */
using AECommon.Helpers;
using DataServices.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using PensionProviders.AppServices.Interfaces;
using lanbeLix;
using Common.UI.Helpers;
using Common.UI.Steps;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace DataServices.UI.ViewModels
{
    public class SetupPDXMainViewModel : StepManagerBaseViewModel<SetupPDXStepsEnum>
    {
        // Core
        private readonly IViewModelLocator _locator;
        private readonly IViewProvider _viewProvider;
        private readonly IViewLookupService _viewLookupService;
        private readonly IAppServiceProviders _pdxService;
        private readonly IDialogService _dialogService;

        // Internal state
        private INavigationService _localNavService = null;
        private ObservableCollection<DataServicesTask> _tasks;
        private RegisterDataServicesTask _registerTask;
        private SyncDataServicesTask _syncTask;
        private ICollection<ProviderDTO> _providers;
        private bool _hasProvider;

        /// <summary>
        /// The four flags start false and change only in CurrentStepChanged, one set per step;
        /// ShowCancel, ShowBack, ShowNext, ShowSave, CanCancel and CanSave just return them.
        /// </summary>
        private bool _canCancel;
        private bool _canShowBack;
        private bool _canShowNext;
        private bool _canSave;
        private ICommand _openPensionsCentreCommand;

        public SetupPDXMainViewModel(INavigationService ns, IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService, IDialogService ds, IAppServiceProviders ps)
            : base(ns)
        {
            // The local navigation service first holds the injected service; Initialise replaces
            // it with a single-window service.
            _localNavService = ns;
            _viewProvider = viewProvider;
            _locator = locator;
            _viewLookupService = viewLookupService;
            _dialogService = ds;

            _pdxService = ps;
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // Set up tasks
            _tasks = new ObservableCollection<DataServicesTask>();

            // Build the tasks.
            if (_tasks != null)
            {
                _registerTask = new RegisterDataServicesTask();
                _registerTask.PropertyChanged += _registerTask_PropertyChanged;

                // The sync task receives the navigation service held at this point, which is still
                // the injected one, because the single-window service is created later in
                // Initialise.
                _syncTask = new SyncDataServicesTask(_localNavService);
                _syncTask.PropertyChanged += _syncTask_PropertyChanged;

                // Add all the tasks we have defined.
                _tasks.Add(_registerTask);
                _tasks.Add(_syncTask);
            }

            // Get provider info
            _providers = new List<ProviderDTO>();
            // With no provider service, setup goes on with no providers and raises no error.
            if (_pdxService != null)
            {
                var pResult = _pdxService.ProviderOperations.GetProviders();
                if (!pResult.Validation.Succeeded)
                {
                    _dialogService.ShowMessage(view, new MessageArgs(MessageTypeEnum.Error, "Error", "There was a problem retrieving the list of providers.", MessageBoxButton.OK));
                    // On failure, Initialise stops here. The navigation service is not replaced
                    // and no first step is selected, so CurrentStep keeps whatever the base class
                    // left.
                    return;
                }
                else if (pResult.Data != null)
                {
                    Providers = pResult.Data;
                }
            }

            // This uses View and so comes after base.Initialise. The nested views of the wizard
            // are shown through this service, and OnClosed closes its current view.
            _localNavService = new SingleWindowNavigationService(View, _viewProvider, _locator, _viewLookupService);

            // Set the first step.
            CurrentStep = Steps.First();
        }

        public override void CheckViewCanBeShown(Action<bool> resultAction)
        {
            // The view is shown only when the checker's result is true; the result goes straight
            // to the callback.
            var showResult = InfringementChecker.Instance.Check();
            resultAction(showResult);
        }

        protected override void OnViewActivated()
        {
            // Show a warning for each invalid provider.
            foreach (var p in Providers)
            {
                if (!p.Valid)
                {
                    // Each invalid provider gets its own dialog, titled with the module name and
                    // the provider's friendly name, and the provider's Error is shown as the
                    // message. For example, two invalid providers give two dialogs in list order.
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName") + " - " + p.friendlyName, p.Error, MessageBoxButton.OK));
                }
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public ICollection<ProviderDTO> Providers
        {
            get
            {
                return _providers;
            }
            private set
            {
                _providers = value;
            }
        }

        public ObservableCollection<DataServicesTask> Tasks
        {
            get
            {
                return _tasks;
            }
        }

        public bool ShowCancel
        {
            get
            {
                return _canCancel;
            }
        }

        public override bool ShowBack
        {
            get
            {
                return _canShowBack;
            }
        }

        public override bool ShowNext
        {
            get
            {
                return _canShowNext;
            }
        }

        public bool ShowSave
        {
            get
            {
                return _canSave;
            }
        }

        protected override bool CanCancel()
        {
            return _canCancel;
        }

        public override bool CanMoveNext
        {
            get
            {
                // Stays false when there is no current step or the step is not handled by the
                // switch. For example, on the task list with the register task done but the sync
                // task not done, the result is false.
                bool rVal = false;
                if (CurrentStep != null)
                {
                    switch (CurrentStep.Value)
                    {
                        case SetupPDXStepsEnum.SetupPDXIntro:
                            rVal = true;
                            break;                   
                        case SetupPDXStepsEnum.SetupPDXTaskList:
                            // Each state has their own tasks.
                            if (_registerTask.IsDone && _syncTask.IsDone) 
                                rVal = true;
                            break;
                        case SetupPDXStepsEnum.SetupPDXComplete:
                            rVal = false; // Always false. Use save instead
                            break;
                    }
                }
                return rVal;
            }
        }

        public int HelpId
        {
            get
            {
                return HelpIds.PDXMainSetup;
            }
        }

        protected override bool CanSave()
        {
            return _canSave;
        }

        public override void CurrentStepChanged()
        {            
            // A step value that is not listed in the switch leaves the flags as they were. Even
            // with no current step, the commands and bindings are still refreshed.
            if( CurrentStep != null )
            {
                switch (CurrentStep.Value)
                {
                    case SetupPDXStepsEnum.SetupPDXIntro:
                        _canCancel = true;
                        _canShowBack = false;
                        _canShowNext = true;
                        _canSave = false;
                        break;
                    case SetupPDXStepsEnum.SetupPDXTaskList:
                        _canCancel = true;
                        _canShowBack = true;
                        _canShowNext = true;
                        _canSave = false;
                        break;
                    case SetupPDXStepsEnum.SetupPDXComplete:
                        _canCancel = false;
                        _canShowBack = false;
                        _canShowNext = false;
                        _canSave = true;
                        break;
                }                
            }

            RefreshCommandState();
            
        }

        /// <summary>
        /// The casts need every base command to be a RelayCommand, or they throw. Raising
        /// CanExecuteChanged makes the buttons check their enabled state again, and the property
        /// notifications update the bound Show properties, which do not notify on their own.
        /// </summary>
        private void RefreshCommandState()
        {
            // Make sure the commands are updated.
            ((RelayCommand)BackCommand).RaiseCanExecuteChanged();
            ((RelayCommand)NextCommand).RaiseCanExecuteChanged();
            ((RelayCommand)CancelCommand).RaiseCanExecuteChanged();
            ((RelayCommand)SaveCommand).RaiseCanExecuteChanged();

            // Make sure the properties are changed.
            RaisePropertyChanged(() => CanMoveBack);
            RaisePropertyChanged(() => CanMoveNext);
            RaisePropertyChanged(() => ShowCancel);
            RaisePropertyChanged(() => ShowBack);
            RaisePropertyChanged(() => ShowNext);
            RaisePropertyChanged(() => ShowSave);
        }

        public RelayCommand<String> LaunchUrlCommand
        {
            get
            {
                // A new command is built each time this property is read. The bound string is
                // passed to the navigation helper unchanged.
                return new RelayCommand<string>((uri) =>
                {
                    WebNavHelper.NavigateTo(uri);
                });
            }
        }

        public ICommand OpenPensionsCentreCommand
        {
            get
            {
                // Built once and cached, so every read returns the same instance.
                if (_openPensionsCentreCommand == null)
                {
                    _openPensionsCentreCommand = new RelayCommand(() =>
                        {
                            AEWebRedirectHelper.Launch(WebPage.PensionCentreV21_Welcome, ResourceHelper.GetString("ModuleName"));
                        });
                }
                return _openPensionsCentreCommand;
            }
        }

        // Event handlers
        private void _registerTask_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the task re-raises CanMoveNext, whatever its name, so Next
            // can become enabled when IsDone changes.
            RaisePropertyChanged(() => CanMoveNext);
        }

        private void _syncTask_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(() => CanMoveNext);
        }

        // These are terminating overrides
        protected override void OnSave()
        {
            // The close callback does nothing, so any result passed back on close is ignored.
            RequestCloseAction.Invoke((r) => { });
        }

        public override void OnClosed()
        {
            // Closes the nested view first, then lets the base class finish; when the navigation
            // service or its current view is null, only the base close runs.
            if (_localNavService != null && _localNavService.CurrentView != null)
            {
                _localNavService.CurrentView.TryClose(null);
            }
            base.OnClosed();
        }

    }
}
