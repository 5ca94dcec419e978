/*
 * Grid screen that lists employees with their auto-enrolment exclusion reason, loaded for the
 * employee references in the arguments and filterable by reason. Loading runs through the base
 * class: the function from InitialiseDataLoadFunction fetches and wraps the DTOs, and the action
 * from InitialiseDataLoadedAction installs them as AllItems and clears the busy flags. Saving goes
 * from OnSave to a background worker running Save, then to SaveDoneAction on the UI thread, which
 * closes the view on success. IsProcessing drives IsBusy and blocks closing while a load or save
 * is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using AE.UI.Views;
using AE.UI.Wrappers;
using AECommon.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// The generic arguments give the row wrapper, the DTO it wraps, and the enum the grid filters
    /// on.
    /// </summary>
    public class EmployeeExclusionsViewModel : SingleGridViewModel<EmployeeExclusionWrapper, EmployeeExclusionDTO
                                               , ExclusionReasonFilterEnum>
    {
        private readonly IDialogService _dialogService;
        private readonly IAppServiceAE _aeService;
        private readonly INavigationService _ns;
        private readonly IReportStrategyFactory _reportStrategyFactory;
        private readonly IAppServiceReporting _reportingService;     
       
        #region ctor's
        public EmployeeExclusionsViewModel(INavigationService ns
                                            , IAppServiceAE aeService
                                            , IDialogService ds
                                            , IAppServiceReporting reportingService                                            
                                            , IReportStrategyFactory reportStrategyFactory)
              : base(ns, false)
        {
            _ns = ns;
            _dialogService = ds;
            _aeService = aeService;
            _reportStrategyFactory = reportStrategyFactory;
            _reportingService = reportingService;
        }
        #endregion               
        #region Base class overrides

        protected override void OnSave()
        {
            ProcessingStarted("Saving...");

            // Handlers are attached for each save and detached in the completed handler, so a
            // repeated save does not run the work twice.
            _backgroundWorker.DoWork += BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompleted;
            _backgroundWorker.RunWorkerAsync();
        }

        private void BackgroundWorkerOnRunWorkerCompleted(object sender,
                                                           RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            _backgroundWorker.DoWork -= BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted -= BackgroundWorkerOnRunWorkerCompleted;

            // Result is always a bool set by BackgroundWorkerOnDoWork; if Save throws, Result is
            // not read and the save is reported as failed.
            SaveDoneAction(runWorkerCompletedEventArgs.Error == null && (bool)runWorkerCompletedEventArgs.Result);
        }

        private void BackgroundWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // This is set on the worker thread before Save starts, replacing the loading text set
            // during the data load.
            PleaseWaitText = ResourceHelper.GetString("EmployeeExclusionSavingEmployees");
            doWorkEventArgs.Result = Save();
        }

        private bool Save()
        {
            IsBusy = true;

            // Every wrapper's Save is called before the DTOs are gathered below, so dtosToSave is
            // read only after all wrappers have run it.
            AllItems.ToList()
                    .ForEach(i => i.Save());
                       

            var dtosToSave = AllItems.Select(i => i.DTO).ToList();                       

            // All items are sent in one call, whether or not they changed.
            var saveSingleResult = _aeService.CyclicalReEnrolmentOperations.SaveEmployeeEnrolmentExclusions(CommandOperation.Save, dtosToSave);

            // A null result and a failed validation both count as failure.
            return (saveSingleResult != null && saveSingleResult.Validation.Succeeded);
        }

        private void SaveDoneAction(bool result)
        {
            // Completion may arrive off the UI thread, so the UI work is marshalled.
            // ProcessingStopped runs first, so IsProcessing is already false when the close
            // request reaches OnClosing.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ProcessingStopped();
                if (result)
                {
                    // Close is requested with an empty callback, so the outcome of OnClosing is
                    // ignored here.
                    base.OnRequestClose(closeResult => { });
                }
                else
                {
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error",
                                       "There was an error saving the employees.", MessageBoxButton.OK));
                }
            });
        }
        
        #endregion

        private IEnumerable<EmployeeExclusionWrapper> CreateEmployeeWrappers(IEnumerable<EmployeeExclusionDTO> employeeDtos)
        {
            return WrapperFactory.WrapObjects(employeeDtos, EmployeeWrapperCreator);
        }

        private EmployeeExclusionWrapper EmployeeWrapperCreator(EmployeeExclusionDTO arg)
        {
            return new EmployeeExclusionWrapper(arg);
        }

        private string _processingCaption;
        private bool _isProcessing;

        private void ProcessingStarted(string caption = "Processing...")
        {
            IsProcessing = true;
            ProcessingCaption = caption;
        }

        private void ProcessingStopped()
        {
            IsProcessing = false;
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // Check that not processing.
            if (IsProcessing)
            {
                // A close attempted during a load or save is refused outright, with no prompt.
                closingAction(false);
                return;
            }

            // Only a Yes answer lets the close go ahead; No or any other result keeps the view
            // open.
            Action<MessageArgs> continueCloseAction = (a) => { closingAction(a.Result == MessageResultEnum.Yes); };

            // Check if the user wants to save
            if (AllItems.Any(e => e.HasChanged))
            {
                // Prompt Yes/No
                _dialogService.ShowMessage(View, new MessageArgs(
                                                     MessageTypeEnum.Prompt, ResourceHelper.GetString("CancelChangesCaption"),
                                                     ResourceHelper.GetString("CancelConfirmationMessage"), continueCloseAction
                                                     , MessageBoxButton.YesNo));
            }
            else
            {
                closingAction(true);
            }
        }       

        #region Properties

        private string _pleaseWaitText;
        public string PleaseWaitText
        {
            get { return _pleaseWaitText; }
            set {  Set(()=>PleaseWaitText,ref _pleaseWaitText, value); }
        }

        public string ProcessingCaption
        {
            get { return _processingCaption; }
            set { Set(() => ProcessingCaption, ref _processingCaption, value); }
        }

        public bool IsProcessing
        {
            get { return _isProcessing; }
            set
            {
                // Set returns true only when the value actually changes, so IsBusy is copied only
                // on a real change. Setting the same value twice leaves IsBusy alone.
                if (Set(() => IsProcessing, ref _isProcessing, value))
                {
                    IsBusy = value;
                }
            }
        }
       
       
       #endregion
        #region Abstracts and virtuals

        /// <summary>
        /// These are the wrapper properties the base grid searches on: reference, surname, forename
        /// and NI number. They are resolved from lambdas, so a rename of these properties carries
        /// through here.
        /// </summary>
        protected override string[] GetSearchTerms()
        {
             return new[]
                        {
                 GetTypePropertyName(x=>x.Reference),
                  GetTypePropertyName(x=>x.Surname), GetTypePropertyName(x=>x.Forename), GetTypePropertyName(x=>x.NINumber)};
        }

        /// <summary>
        /// Saving also needs a loaded, non-empty list; with null or zero items it is disabled
        /// whatever the base allows.
        /// </summary>
        protected override bool CanSave()
        {
            return base.CanSave() && AllItems != null && AllItems.Count > 0;
        }

        protected override string ReportName => "exclusions.report";

        public override string NoContentMessage => ResourceHelper.GetString("NoDataToDisplay");

        /// <summary>
        /// The as-cast yields null when the arguments are of another type, and EmployeeListArray
        /// then passes null to the service.
        /// </summary>
        private EmployeeExclusionArguments Arguments => _arguments as EmployeeExclusionArguments;

        private int[] EmployeeListArray => Arguments?.EmployeeReferences;

        public override void Initialise<A>(IView view, A args)
        {
            if (args is EmployeeExclusionArguments castArgs)
            {
                // ReloadData true leaves InitialDataLoaded false. The flag is set before
                // base.Initialise runs, so it is already in place during initialisation.
                InitialDataLoaded = !castArgs.ReloadData;
            }

            base.Initialise(view, args);
        }

        protected override Func<DataServiceResult<IEnumerable<EmployeeExclusionWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                PleaseWaitText = ResourceHelper.GetString("EmployeeExclusionLoadingEmployees");
                // The busy flags are raised inside the load function and cleared in the loaded
                // action below.
                IsProcessing = IsBusy = true;
                var dataResult = _aeService.CyclicalReEnrolmentOperations.GetEmployeeEnrolmentExclusions(EmployeeListArray);                
                // Data is wrapped as returned, and the validation result is passed through
                // unchanged alongside the wrappers.
                var wrappedList = CreateEmployeeWrappers(dataResult.Data);
                return new DataServiceResult<IEnumerable<EmployeeExclusionWrapper>>(dataResult.Validation, wrappedList);
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<EmployeeExclusionWrapper>>>> InitialiseDataLoadedAction()
        {
            return (r) =>
            {
                if (r.State == AsyncProcessorState.Successful)
                {
                    // Only a successful load replaces AllItems. A null result becomes an empty
                    // collection rather than null, so later code reading AllItems gets an empty
                    // list.
                    AllItems = r.Result != null ? new System.Collections.ObjectModel.ObservableCollection<EmployeeExclusionWrapper>(r.Result.Data) : new System.Collections.ObjectModel.ObservableCollection<EmployeeExclusionWrapper>();
                }
                // This runs for every state, so a failed or cancelled load still clears the busy
                // flags.
                IsBusy = IsProcessing = false;
            };
        }

        protected override Func<IEnumerable<EmployeeExclusionWrapper>, IEnumerable<EmployeeExclusionWrapper>> Filter(
            ExclusionReasonFilterEnum filter, object tag = null)
        {
            // All and any unknown value pass the list through. Every other case ignores its input
            // and selects from AllItems by matching ExclusionReason; for example, Director keeps
            // only the rows whose reason is Director.
            switch (filter)
            {
                case ExclusionReasonFilterEnum.All:
                    return (l) => l;
                case ExclusionReasonFilterEnum.Director:
                    return (l) => AllItems.Where(i => i.ExclusionReason == ExclusionReason.Director);
                case ExclusionReasonFilterEnum.NoExclusion:
                    return (l) =>
                           AllItems.Where(i => i.ExclusionReason == ExclusionReason.NoExclusion);
                case ExclusionReasonFilterEnum.LimitedLiabilityPartner:
                    return (l) =>
                           AllItems.Where(i => i.ExclusionReason == ExclusionReason.LimitedLiabilityPartner);
                case ExclusionReasonFilterEnum.MaximumContributionReached:
                    return (l) =>
                           AllItems.Where(i => i.ExclusionReason == ExclusionReason.MaximumContributionReached);
                case ExclusionReasonFilterEnum.ReceivedWindingUpLumpsum:
                    return (l) =>
                           AllItems.Where(i => i.ExclusionReason == ExclusionReason.ReceivedWindingUpLumpsum);
                case ExclusionReasonFilterEnum.WorkingNoticePeriod:
                    return (l) =>
                           AllItems.Where(i => i.ExclusionReason == ExclusionReason.WorkingNoticePeriod);
                default:
                    return (l) => l;
            }
        }

        protected override void ItemPropertyChanged(EmployeeExclusionWrapper item
                                                    , string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);
            if (propertyName == nameof(EmployeeExclusionWrapper.ExclusionReason))
            {
                // A changed reason can move a row out of the active filter, so the filter is
                // reapplied. Under All every row stays visible, and nothing is recomputed.
                if (SelectedFilter.Name != "All") ApplyFilter();                
            }
        }

        #endregion

        #region Infringment Checker check
        public override void CheckViewCanBeShown(Action<bool> resultAction)
        {
            // The view may be shown only when the infringement check returns true; the result goes
            // straight to the callback.
            resultAction(InfringementChecker.Instance.Check());
        }
        #endregion
    }
}
