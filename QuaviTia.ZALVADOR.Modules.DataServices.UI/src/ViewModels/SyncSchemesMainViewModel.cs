/*
 * Drives a step-by-step wizard for syncing pension schemes. Each step value is mapped by name to a
 * view model that the locator resolves and shows inside this window. When the view loads, a
 * background loader connects to PDX and fetches providers and schemes into PDXSchemes. A
 * DataRefreshed message is then turned into a DataLoaded message carrying those schemes. Moving
 * forward hands the previous step's ItemsForNextStep and RemovedItemsForNextStep to the next step,
 * and child PropertyChanged events keep IsValid in line with the shown step. Saving happens on the
 * last step, a second save closes the window, and closing with unsaved changes asks for
 * confirmation.
 */
using Common.UI.Helpers;
using Common.UI.Messaging;
using Common.UI.Steps;
using Common.UI.ViewModel;
using Common.UI.ViewModel.Extensions;
using DataServices.UI.Helpers;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using UK.Payroll.Common.Theme;

namespace DataServices.UI.ViewModels
{
    public class SyncSchemesMainViewModel : StepManagerBaseViewModel<SyncPensionSchemesEnum>
    {
        /// <summary>
        /// Copied from the current step's view model on load and after each move; it is null when
        /// that view model is not a DataServicesViewModelBase.
        /// </summary>
        private HeaderInfo _headerInfo;
        public HeaderInfo HeaderInfo
        {
            get { return _headerInfo; }
            set { Set(() => HeaderInfo, ref _headerInfo, value); }
        }

        /// <summary>
        /// Starts as an empty list and is replaced by the loader only after the provider list is
        /// fetched successfully.
        /// </summary>
        private ICollection<PDXSchemeDTO> _pdxSchemes = new List<PDXSchemeDTO>();        

        /// <summary>
        /// Initialise(IView) replaces the injected service with one bound to the view, and
        /// ProcessStep uses it to host each step as a child.
        /// </summary>
        private INavigationService _navService;

        private readonly IViewProvider _viewProvider;
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewLookupService _viewLookupService;
        private readonly IDialogService _dialogService;
        private readonly IAppServiceProviders _pdxService;

        /// <summary>
        /// Filled from the Initialise arguments; OnSave marks it complete after the first save that
        /// goes through.
        /// </summary>
        private LauncherArgs _launcherArgs = null;

        public SyncSchemesMainViewModel(INavigationService ns, IViewProvider vp, IViewModelLocator vml,
                                    IViewLookupService vls, IDialogService ds,  IAppServiceProviders pdx) 
                                    : base(ns)
        {
            _navService = ns;
            _viewProvider = vp;
            _viewModelLocator = vml;
            _viewLookupService = vls;
            _dialogService = ds;            
            _pdxService = pdx;
        }

        public override void Initialise(IView view)
        {
            // Must run before base initialisation so that steps shown from then on are hosted in
            // this view.
            _navService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator, _viewLookupService);

            HaveSaved = false;
            base.Initialise(view);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);
            CurrentStep = Steps.FirstOrDefault();
            HeaderInfo = GetHeaderInfoForStep(CurrentViewModel);

            // Shows the loader until the loader's completion callback clears it or closes the
            // window.
            IsProcessing = true;
            MessengerInstance.Send(new SyncSchemesRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));
            AllDataLoader.Start(true);
        }

        public override void Initialise<A>(IView view, A args)
        {
            // register for message
            MessengerInstance.Register<SyncSchemesRefreshDataMessage>(this, true, HandleRefreshDataMessages);
            // Accepts either an object array whose first element is LauncherArgs or a LauncherArgs
            // on its own; any other argument leaves _launcherArgs null.
            if (args is object[])
            {
                var argsArray = args as object[];
                if (argsArray.Length > 0)
                {
                    if (argsArray[0] is LauncherArgs)
                    {
                        _launcherArgs = argsArray[0] as LauncherArgs;
                    }
                }
            }
            else if (args is LauncherArgs)
            {
                _launcherArgs = args as LauncherArgs;
            }
            base.Initialise(view, args);
        }

        protected override void OnSave()
        {
            // Save only acts when the current view model is the last step's; on any other step the
            // call does nothing.
            if (CurrentViewModel == GetViewModelForStep(Steps.LastOrDefault().Value))
            {
                // only allow save on last step.
                if (!HaveSaved)
                {
                    // When the last step is not a PersistingViewModel, nothing is saved and
                    // HaveSaved stays false.
                    var current = CurrentViewModel as PersistingViewModel;
                    if (current != null)
                    {
                        // The child saves first; setting HaveSaved then refreshes CanSave,
                        // CanMoveBack and the button text before the base save runs.
                        current.SaveCommand.Execute(null);
                        HaveSaved = true;
                        base.OnSave();

                        if (_launcherArgs != null)
                        {
                            // let the launcher know its done
                            _launcherArgs.IsComplete = true;
                        }
                    }
                }
                else
                {
                    // we've already saved - close
                    OnRequestClose(null);
                }
            }
        }

        public override void GotoPreviousStep()
        {
            base.GotoPreviousStep();
            // After moving back, the header and validity are taken from the step now shown so that
            // Next is enabled correctly.
            HeaderInfo = GetHeaderInfoForStep(CurrentViewModel);
            IsValid = CurrentViewModel.IsValid;
            RaisePropertyChanged(() => CanMoveNext);
        }

        public override void GoToNextStep()
        {
            var vm = GetViewModelForStep(CurrentStep.Value);
            // Only a valid step implementing ISyncSchemesWrapperProvider can advance; otherwise
            // the request is silently ignored.
            if(vm is ISyncSchemesWrapperProvider)
            {
                if (vm.IsValid)
                {
                    try
                    {
                        // The finally block resets IsBusy even if navigation throws.
                        IsBusy = true;
                        // remove the property changed listener as we dont need it anymore - we'll add it back when we're addressing a new vm
                        vm.PropertyChanged -= OnChildViewModelPropertyChanged;
                        // go to the next step
                        base.GoToNextStep();
                        HeaderInfo = GetHeaderInfoForStep(CurrentViewModel);
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                }
            }
        }

        protected override void ProcessStep()
        {
            ISyncSchemesWrapperProvider prevWp = null;
            // The new step gets the previous step's data only when moving forward from a step
            // after the first; otherwise Schemes and RemovedSchemes go through as null.
            if (!IsCurrentStepFirstStep() && Direction == DirectionEnum.Forward)
            {
                // lets get the readonlyoc from the previous vm
                var prevVm = GetViewModelForStep(PreviousStep.Value);
                prevWp = prevVm as ISyncSchemesWrapperProvider;
            }

            ObservableCollection<MatchedSchemesWrapper> schemes = null;
            ObservableCollection<DataServicesPensionSchemeWrapper> removedSchemes = null;
            if (prevWp != null)
            {
                schemes = prevWp.ItemsForNextStep;
                removedSchemes = prevWp.RemovedItemsForNextStep;
            }

            var args = new SyncSchemesStepArguments()
            {
                Step = CurrentStep.Value,
                Schemes = schemes,
                RemovedSchemes = removedSchemes
            };

            // A null type (no matching view model class) skips showing anything but still
            // refreshes the button properties below.
            var next = GetViewModelTypeForStep(CurrentStep.Value);
            if (next != null)
            {
                this.ShowViewModelEx(next, args, _navService, asChildInHost: true);
                // add a listener back to the property changed so that
                // we can maintain the validation
                var vm = _viewModelLocator.Resolve(next) as ViewModelBase;
                // Pairs with the unsubscribe in GoToNextStep, so the step being left stops driving
                // IsValid.
                vm.PropertyChanged += OnChildViewModelPropertyChanged;
            }

            // Save, Next, Back and help visibility all depend on the new current step.
            RaisePropertyChanged(() => ShowSave);
            RaisePropertyChanged(() => ShowNext);
            RaisePropertyChanged(() => ShowBack);
            RaisePropertyChanged(() => HelpId);
        }

        private string _processingMessage;
        public string ProcessingMessage
        {
            get
            {
                // A null or empty message falls back to the generic "getting data" resource text.
                if (!string.IsNullOrEmpty(_processingMessage)) return _processingMessage;
                return ResourceHelper.GetString("GettingDataText");
            }
            set { Set(() => ProcessingMessage, ref _processingMessage, value); }
        }

        private AsyncProcessorBase _allDataLoader;
        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                if (_allDataLoader == null)
                {
                    // Created once on first use; the first delegate does the work and returns a
                    // result, and the second handles completion.
                    _allDataLoader = new DataServiceAsyncProperty<bool>(
                    () =>
                    {
                        // connect to pdx
                        IValidationCollection vc = _pdxService.CreateLog();
                        // Every result is added to vc, so the final result reports a failure from
                        // any of the calls.
                        var connectResult = _pdxService.DriveOperations.Connect(CommandOperation.Read);
                        vc.Add(connectResult);
                        // If the connection fails, no providers or schemes are requested and
                        // PDXSchemes keeps its previous value.
                        if(connectResult.Validation.Succeeded)
                        {
                            // get all the provider data
                            var pdxProviders = _pdxService.ProviderOperations.GetProviders();
                            List<PDXSchemeDTO> tempSchemes = new List<PDXSchemeDTO>();
                            vc.Add(pdxProviders);
                            if (pdxProviders.Validation.Succeeded)
                            { 
                                // get pdx schemes available in pdx
                                var pdxSchemes = _pdxService.ImportOperations.GetPDXPensionSchemes(SDK.API.Interfaces.CommandOperation.Read, pdxProviders.Data, connectResult.Data);
                                vc.Add(pdxSchemes);
                                if (pdxSchemes.Validation.Succeeded && pdxSchemes.Data != null)
                                {
                                    // Where is evaluated during the loop, so an item equal to one
                                    // already added is skipped; for data A, B, A the list becomes
                                    // A, B.
                                    foreach (var pdx in pdxSchemes.Data.Where(item => !tempSchemes.Contains(item)))
                                    {
                                        tempSchemes.Add(pdx);
                                    }                                    
                                }
                                // Assigned whenever providers were fetched, even if scheme
                                // retrieval failed, which leaves an empty list.
                                PDXSchemes = tempSchemes;
                            }
                        }
                        return new DataServiceResult<bool>(vc, vc.Succeeded);
                    },
                    (ca) =>
                    {
                        // handle the logging
                        var core = new DataServiceErrorHandler("", _dialogService, View);
                        // Reported errors hide the loader and send DataRefreshed just like
                        // success, so the wizard stays open.
                        if (core.HasErrorsAndReport(ca.Result != null ? ca.Result.Validation : null, ""))
                        {
                            IsProcessing = false;
                            MessengerInstance.Send(new SyncSchemesRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
                            return;
                        }
                        // Any outcome that is neither reported errors nor a successful state with
                        // succeeded validation closes the window.
                        if(ca.State == AsyncProcessorState.Successful && ca.Result.Validation.Succeeded)
                        {
                            // hide the loader
                            IsProcessing = false;
                            MessengerInstance.Send(new SyncSchemesRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
                            return;
                        }                        
                        // dont need confirm this so just close
                        OnRequestClose((bool result) => {
                            // do nothing
                        });
                    });
                }
                return _allDataLoader;
            }
        }

        /// <summary>
        /// The setter raises no change notification.
        /// </summary>
        public ICollection<PDXSchemeDTO> PDXSchemes
        {
            get { return _pdxSchemes; }
            set
            {
                _pdxSchemes = value;
            }
        }

        public override bool ShowNext
        {
            // Next is hidden on the last step, where Save completes the wizard.
            get { return base.ShowNext && !IsCurrentStepLastStep(); }
        }

        public string SaveButtonText
        {
            get
            {
                // Reads "Save" until the first save and a finish label afterwards, matching OnSave
                // closing on the second press.
                if (!HaveSaved)
                {
                    return ResourceHelper.GetString("SyncSaveButton");
                }
                return ResourceHelper.GetString("SyncFinishButtonText");
            }
        }

        private bool _haveSaved = false;
        public bool HaveSaved
        {
            get { return _haveSaved; }
            set
            {
                // Set returns true only when the value actually changes, so dependents are only
                // raised on a real change.
                if(Set(() => HaveSaved, ref _haveSaved, value))
                {
                    // trigger save and finish update
                    RaiseCanSave();
                    RaisePropertyChanged(() => CanMoveBack);
                    RaisePropertyChanged(() => SaveButtonText);
                }
            }
        }

        protected override bool CanMoveBack
        {
            get
            {
                // Once saved, the user cannot go back to earlier steps.
                return base.CanMoveBack && !HaveSaved;
            }
        }
        
        public override bool CanMoveNext
        {
            get {
                // Sets GeneralValidationFailureText whenever the result is false; this getter
                // never clears it.
                var res = base.CanMoveNext && IsValid;
                if (!res)
                {
                    GeneralValidationFailureText = ResourceHelper.GetString("SyncValidationError");
                }
                return res;
            }
        }

        protected override bool CanSave()
        {
            return base.CanSave() && IsValid;
        }

        public bool ShowSave
        {
            get
            {
                // Depends only on the review step, while OnSave acts only on the last step.
                return IsCurrentStepTheReview;
            }
        }

        public IViewModel CurrentViewModel
        {
            get
            {
                if (CurrentStep == null)
                {
                    return null;
                }
                return GetViewModelForStep(CurrentStep.Value);
            }
        }

        private bool IsCurrentStepTheReview
        {
            get
            {
                return CurrentStep != null && CurrentStep.Value == SyncPensionSchemesEnum.SyncSchemesReview;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // A prompt appears only when nothing has been saved and some step wrapper reports
            // changes.
            if (!HaveSaved && HaveChangesBeenMade())
            {
                string title = ResourceHelper.GetString("ConfirmCloseCaption");
                string message = ResourceHelper.GetString("CancelWithChanges");
                
                _dialogService.ShowMessage(View.GetParentView(), new QuestionMessageArgs(title, message,
                    r =>
                    {
                        // Yes clears every step's wrapper and closes; No passes false to
                        // closingAction.
                        if (r.Result == MessageResultEnum.Yes) // yes
                        {
                            // dont save before exiting
                            // clear the work wrapper
                            Steps.Select(step => GetViewModelForStep(step.Value)).OfType<ISyncSchemesWrapperProvider>().ToList().ForEach(v => v.Clear());
                        }

                        // resume close process...
                        closingAction.Invoke(r.Result == MessageResultEnum.Yes);
                       
                    }, MessageBoxButton.YesNo));
            }
            else
            {
                closingAction.Invoke(true);
            }
        }

        private bool HaveChangesBeenMade()
        {
            // Resolves every step's view model through the locator to check for changes.
            var res = Steps.Select(step => GetViewModelForStep(step.Value)).OfType<ISyncSchemesWrapperProvider>().Any(vm => vm.HasChanges);
            return res;
        }

        public override void OnClosed()
        {
            base.OnClosed();
            // Runs after the base close logic and empties every step's wrapper data.
            foreach (var step in Steps)
            {
                var vm = GetViewModelForStep(step.Value) as ISyncSchemesWrapperProvider;
                if(vm != null)
                {
                    vm.Clear();
                }
            }
        }

        public int HelpId
        {
            get
            {
                // Returns 0 when there is no current step or it is not a
                // DataServicesViewModelBase.
                return (CurrentViewModel as DataServicesViewModelBase)?.HelpId ?? 0;
            }
        }

        private ViewModelBase GetViewModelForStep(SyncPensionSchemesEnum step)
        {
            // Returns null when the resolved object is not a ViewModelBase.
            return _viewModelLocator.Resolve(GetViewModelTypeForStep(step)) as ViewModelBase;
        }

        private Type GetViewModelTypeForStep(SyncPensionSchemesEnum step)
        {
            // For step SyncSchemesReview the name is
            // "DataServices.UI.ViewModels.SyncSchemesReviewViewModel"; Type.GetType with a name
            // that is not assembly-qualified only searches the calling assembly and the core
            // library and returns null if nothing is found.
            return Type.GetType(string.Format("DataServices.UI.ViewModels.{0}ViewModel", Enum.GetName(typeof(SyncPensionSchemesEnum), step)));
        }

        private void OnChildViewModelPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "IsValid")
            {
                // Mirrors the child's validity; the result of CanSave is discarded here.
                IsValid = (sender as ViewModelBase).IsValid;
                RaisePropertyChanged(() => CanMoveNext);
                CanSave();
            }

            if (propertyChangedEventArgs.PropertyName == "IsViewLoaded")
            {
                // A child that finishes loading may have a different validity, so it is read
                // again.
                IsValid = (sender as ViewModelBase).IsValid;
                RaisePropertyChanged(() => CanMoveNext);
            }

            // A child's loading state affects whether Back and Next are available.
            if (propertyChangedEventArgs.PropertyName == "IsLoading")
            {
                RaisePropertyChanged(() => CanMoveBack);
                RaisePropertyChanged(() => CanMoveNext);
            }
        }

        private void HandleRefreshDataMessages(SyncSchemesRefreshDataMessage message)
        {
            // The loader callback sends DataRefreshed; when that arrives, the schemes are re-sent
            // as DataLoaded for the step view models.
            if (message.MessageId == RefreshDataMessageEnum.DataRefreshed)
            {
                var msg = new SyncSchemesRefreshDataMessage(RefreshDataMessageEnum.DataLoaded)
                {
                    SyncedSchemes = PDXSchemes// may both be null
                };
                MessengerInstance.Send(msg);
            }
        }

        private HeaderInfo GetHeaderInfoForStep(IViewModel vm)
        {
            // A null vm or another view model type gives null.
            var vmm = vm as DataServicesViewModelBase;
            if(vmm != null)
            {
                return vmm.HeaderInfo;
            }
            return null;
        }
    }
}
