/*
 * Drives a page that postpones several employees at once. Initialise takes the employee list from
 * PostponementArguments, switches the shared EmployeeWrapper mode to Postpone and loads the list
 * on the background worker. OnInitialised then runs on the UI thread to publish AllItems and turn
 * validation on. Each wrapper's IsEditable flag marks it as selected, and a PropertyChanged
 * handler hooked on every wrapper refreshes the selection-derived properties and reruns
 * validation. Save validates, runs PostponementHelper.Save on the worker over all items and
 * reports the returned OperationResult before requesting close. Closing with changed employees
 * asks for confirmation, undoes their edits, restores Normal mode and unhooks the handlers.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Reporting.AppServices.Interfaces;
using lanbeLix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Druid.MVVM.WPF;
using UK.Payroll.Common.Theme;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Telerik.Windows.Data;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// Every wrapper whose IsEditable is true counts as selected: it feeds the summary text, the
    /// select-all state, validation and the report output.
    /// </summary>
    public class PostponementMultipleViewModel : PageHeaderViewModelBase
    {

        #region Fields

        /// <summary>
        /// Holds the collection received in the arguments. LoadEmployees assigns this same
        /// reference to _employees, so edits on the page act on the wrappers the caller passed in.
        /// </summary>
        private ObservableCollection<EmployeeWrapper> _originalEmployees;
        private ObservableCollection<EmployeeWrapper> _employees;
        /// <summary>
        /// Backing field for SelectionEventsSuspended, which ProcessSelection sets to true for the
        /// duration of a bulk selection change.
        /// </summary>
        private bool _selectionEventsSuspended;

        #endregion
        #region Constructors

        public PostponementMultipleViewModel(INavigationService ns, IAppServiceAE aeService, IAppServiceReporting reportingService, IReportStrategyFactory strategyFactory, IDialogService dialogService, IReportHelperService reportHelperService)
            : base(ns, aeService, dialogService, reportHelperService)
        {
            SwapCommand = new RelayCommand(SwapSelections);
            ClearCommand = new RelayCommand(ClearSelections);
        }

        #endregion

        #region Properties

        public override string Title
        {
            get
            {
                return "Postponement";
            }
        }

        public override string PagePrompt
        {
            get { return "This window shows employees eligible to have automatic enrolment postponed for a maximum of three months."; }
        }

        public override WebPage HelpId
        {
            get { return WebPage.PensionCentreV20_Postponement; }
        }

        public string Tip
        {
            get
            {
                return "We recommend that postponement ends on the first day of the employee's pay reference period.";
            }
        }

        public string Tip2
        {
            get { return "This ensures that pension contributions aren't calculated at a pro-rata rate.\r\n"; }
        }

        public string Action
        {
            get { return "Select the employees to postpone, enter the postponement to date, then click Postpone."; }
        }

        /// <summary>
        /// Only a count of exactly one uses the singular wording; zero and larger counts use the
        /// plural, for example 0 selected gives "0 people will be postponed."
        /// </summary>
        public string SummaryText
        {
            get
            {
                var result = string.Empty;

                var editableCount = EditableItems.Count();

                if (editableCount == 1)
                {
                    result = "1 person will be postponed.";
                }
                else
                {
                    result = string.Format("{0} people will be postponed.", editableCount);
                }

                return result;
            }
        }
        #endregion

        #region Commands
        public ICommand SwapCommand { get; private set; }

        public ICommand ClearCommand { get; private set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// This is a lazy filter, so each enumeration re-reads IsEditable; callers that change the
        /// flags while iterating take a ToList copy first. Before loading it returns an empty list,
        /// so counts are zero.
        /// </summary>
        public IEnumerable<EmployeeWrapper> EditableItems
        {
            get
            {
                if (_employees != null)
                {
                    return _employees.Where(e => e.IsEditable);
                }
                else
                {
                    IEnumerable<EmployeeWrapper> results = new List<EmployeeWrapper>();
                    return results;
                }
            }
        }

        public ObservableCollection<EmployeeWrapper> AllItems
        {
            get
            {
                return _employees;
            }
        }

        /// <summary>
        /// The getter is true only when every loaded employee is selected, for example 3 of 5 gives
        /// false. With nothing loaded, 0 equals 0 and gives true. The getter never returns null.
        /// </summary>
        public bool? AreAllEditable
        {
            get
            {
                var totalCount = _employees == null ? 0 : _employees.Count();
                var totalChecked = EditableItems.Count();

                return totalCount == totalChecked;
            }

            // A null value, as an indeterminate check state would send, is ignored; true selects
            // everyone and false clears the selection.
            set
            {
                if (value == true)
                {
                    SelectAll();
                }
                else if (value == false)
                {
                    ClearSelections();
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Any argument type other than PostponementArguments is ignored: no load starts and
        /// base.Initialise is not called. Mode is set on the type, so Postpone applies to every
        /// wrapper until OnClosing sets it back to Normal.
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            if (args is PostponementArguments)
            {
                var arguments = (args as PostponementArguments);
                _originalEmployees = arguments.Employees;

                EmployeeWrapper.Mode = EmployeeModeEnum.Postpone;

                // The load starts before base.Initialise, and its completion arrives later through
                // FinishLoad and OnInitialised.
                DoLoad();
                base.Initialise(view, args);
            }
        }


        /// <summary>
        /// The handlers are attached for this run only and removed in FinishLoad, so OnSave can
        /// attach its own handlers to the same _backgroundWorker.
        /// </summary>
        private void DoLoad()
        {
            _backgroundWorker.DoWork += StartLoad;
            _backgroundWorker.RunWorkerCompleted += FinishLoad;

            StartBackgroundWorker(null);
        }

        private void StartLoad(object sender, DoWorkEventArgs e)
        {
            LoadEmployees();
        }

        /// <summary>
        /// Runs on the worker thread. The previous list is unhooked before it is replaced, so a
        /// reload does not subscribe ew_PropertyChanged twice to the same wrapper. Any exception
        /// here is caught inside the method and does not reach FinishLoad as args.Error.
        /// </summary>
        private void LoadEmployees()
        {
            try
            {
                UnHookEmployees(_employees);

                _employees = _originalEmployees;

                HookEmployees(_employees);
            }
            catch (Exception)
            {
            }
        }

        private void HookEmployees(IEnumerable<EmployeeWrapper> employees)
        {
            if (employees != null)
            {
                foreach (EmployeeWrapper ew in employees)
                {
                    ew.PropertyChanged += ew_PropertyChanged;
                }
            }
        }

        private void UnHookEmployees(IEnumerable<EmployeeWrapper> employees)
        {
            if (employees != null)
            {
                foreach (EmployeeWrapper ew in employees)
                {
                    ew.PropertyChanged -= ew_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// Runs when the worker completes. It ends the busy state and removes both load handlers
        /// first, then reports Result false only when the worker recorded an error.
        /// </summary>
        private void FinishLoad(object sender, RunWorkerCompletedEventArgs args)
        {
            StopBackgroundWorker(false);

            _backgroundWorker.DoWork -= StartLoad;
            _backgroundWorker.RunWorkerCompleted -= FinishLoad;

            if (args.Error == null)
            {
                OnInitialised(new InitialisedEventArgs { Result = true });
            }
            else
            {
                OnInitialised(new InitialisedEventArgs { Result = false });
            }
        }

        /// <summary>
        /// IsInitialised is set and AllItems raised before OnEditableItemsChanged, so bindings see
        /// the loaded list. That call runs Validate before EnableValidation(true) is called here.
        /// </summary>
        protected override void OnInitialised(InitialisedEventArgs e)
        {
            //CheckBeginInvokeOnUI because OnInitialised is raised from background threads
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                IsInitialised = e.Result;

                RaisePropertyChanged(() => AllItems);
                OnEditableItemsChanged();

                EnableValidation(true);

                base.OnInitialised(e);
            });
        }

        /// <summary>
        /// Property names are compared case-insensitively. An IsEditable change refreshes the
        /// selection-derived properties, which also revalidates; an IsValid change only revalidates
        /// the page.
        /// </summary>
        private void ew_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.Compare(e.PropertyName, "IsEditable", true) == 0)
            {
                OnEditableItemsChanged();
            }

            if (string.Compare(e.PropertyName, "IsValid", true) == 0)
            {
                Validate(false);
            }
        }

        public void SuspendSelectionEvents()
        {
            SelectionEventsSuspended = true;
        }

        /// <summary>
        /// Passing true raises one combined refresh once a bulk change has finished.
        /// </summary>
        public void ResumeSelectionEvents(bool raiseNow = false)
        {
            SelectionEventsSuspended = false;

            if (raiseNow)
            {
                OnEditableItemsChanged();
            }
        }

        public bool SelectionEventsSuspended
        {
            get { return _selectionEventsSuspended; }
            set { Set(() => SelectionEventsSuspended, ref _selectionEventsSuspended, value); }
        }

        internal void SelectAll()
        {
            ProcessSelection(() => _employees.ToList().ForEach(e => e.IsEditable = true));
        }

        internal void SwapSelections()
        {
            // Inverts each employee's flag: with A and B selected out of A, B and C, only C stays
            // selected. ToList copies the items before they are changed.
            ProcessSelection(() => this.AllItems.ToList().ForEach(e => e.IsEditable = !e.IsEditable));
        }

        internal void ClearSelections()
        {
            // EditableItems is copied with ToList first; otherwise the lazy filter would be
            // enumerated while the flags it filters on change underneath it.
            ProcessSelection(() => EditableItems.ToList().ForEach(e => e.IsEditable = false));
        }

        /// <summary>
        /// The finally block resumes selection events with a single OnEditableItemsChanged and
        /// clears IsBusy, even when the action throws.
        /// </summary>
        private void ProcessSelection(Action action)
        {
            try
            {
                IsBusy = true;
                SuspendSelectionEvents();
                action();
            }
            finally
            {
                ResumeSelectionEvents(true);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Raises all three selection-derived properties together so the summary text and the
        /// select-all checkbox stay in step, then revalidates without forcing.
        /// </summary>
        private void OnEditableItemsChanged()
        {
            RaisePropertyChanged(() => EditableItems);
            RaisePropertyChanged(() => AreAllEditable);
            RaisePropertyChanged(() => SummaryText);

            Validate(false);
        }

        /// <summary>
        /// Only selected employees are passed to the print, email and export of the Postponement
        /// report.
        /// </summary>
        private IEnumerable<EmployeeWrapper> GetEmployees()
        {
            return this.AllItems
                        .Where(e => e.IsEditable);
        }

        protected override void DoPrint()
        {
            this.DoPrint<EmployeeWrapper>("Postponement.report", GetEmployees());
        }

        protected override void DoEmail()
        {
            this.DoEmail<EmployeeWrapper>("Postponement.report", GetEmployees());
        }

        protected override void DoExport()
        {
            this.DoExport<EmployeeWrapper>("Postponement.report", GetEmployees());
        }

        #endregion

        /// <summary>
        /// When validation is disabled, the result is true and IsValid is set to true. Otherwise
        /// the handlers are detached during the check, so IsValid changes raised while checking do
        /// not re-enter Validate. The check fails with a prompt when nothing is selected, and
        /// otherwise stops at the first selected employee whose IsValid is false, copying that
        /// employee's failure text.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            var isValid = true;

            if (IsValidationEnabled)
            {
                // remove the event handlers temporarily
                UnHookEmployees(_employees);

                // Clearing the text first means a message from an earlier failure does not remain
                // after a passing check.
                GeneralValidationFailureText = string.Empty;

                if (!EditableItems.Any())
                {
                    isValid = false;
                    GeneralValidationFailureText = "Select one or more employees to postpone.";
                }
                else
                {
                    foreach (EmployeeWrapper item in EditableItems)
                    {
                        if (item.IsEditable)
                        {
                            isValid = item.IsValid;

                            if (isValid == false)
                            {
                                GeneralValidationFailureText = item.GeneralValidationFailureText;
                                break;
                            }
                        }
                    }
                }

                // restore the event handlers
                HookEmployees(_employees);
            }

            IsValid = isValid;

            return isValid;
        }


        protected override void OnSave()
        {
            // While IsCancellable is false, OnClosing refuses to close, so the page stays open
            // until validation fails or FinishSave re-enables closing.
            IsCancellable = false;

            if (Validate())
            {
                // The worker handlers are added only when validation passes. If it fails,
                // closing is allowed again so the user can correct the page or cancel.
                _backgroundWorker.DoWork += StartSave;
                _backgroundWorker.RunWorkerCompleted += FinishSave;

                StartBackgroundWorker(null);
            }
            else
            {
                IsCancellable = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It passes every loaded employee, selected or not, to
        /// PostponementHelper.Save, and the returned OperationResult becomes e.Result for
        /// FinishSave.
        /// </summary>
        private void StartSave(object sender, DoWorkEventArgs e)
        {
            var helper = new PostponementHelper(_aeService);

            e.Result = helper.Save(AllItems.ToList());
        }

        /// <summary>
        /// The save handlers are detached first, so a later save attaches them only once. A
        /// non-empty message is shown as information when Success is true and as a warning when it
        /// is false, and the page closes when that dialog is dismissed. With no message, or a
        /// result that is not an OperationResult, the page closes at once. A worker error
        /// re-enables closing and shows a warning without closing.
        /// </summary>
        private void FinishSave(object sender, RunWorkerCompletedEventArgs e)
        {
            StopBackgroundWorker(false);

            _backgroundWorker.DoWork -= StartSave;
            _backgroundWorker.RunWorkerCompleted -= FinishSave;

            if (e.Error == null)
            {
                // onok sets IsCancellable back to true before OnRequestClose, because OnClosing
                // refuses to close while it is false.
                var onok = new Action<MessageArgs>((ma) =>
                {
                    IsCancellable = true;

                    OnRequestClose((bool cb) => { /*The result of this can' be acted upon*/ });
                });

                var result = e.Result as OperationResult;

                if (result != null)
                {
                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), result.Message, onok, System.Windows.MessageBoxButton.OK));

                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"), result.Message, onok, System.Windows.MessageBoxButton.OK));

                            return;
                        }
                    }
                }

                onok(null);
            }
            else
            {
                IsCancellable = true;

                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"),
                                                                      "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.", System.Windows.MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// When IsCancellable is false, closing is refused at once. When employees have changed,
        /// the decision waits for a Yes/No dialog and closingAction is not called on this path. On
        /// Yes the edits are undone, tidy-up runs and base.OnClosing receives closingAction; on No
        /// the page stays open.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;

            if (IsCancellable)
            {
                // canClose is read when tidyUpAction runs, so on the dialog path it sees the
                // user's answer.
                var tidyUpAction = new Action(() =>
                {
                    if (canClose)
                    {
                        // Close the Wrapper for editing
                        EmployeeWrapper.Mode = EmployeeModeEnum.Normal;

                        // Need to unhook from the events to allow garbage collect to function
                        UnHookEmployees(AllItems);

                        foreach (var employee in AllItems)
                        {
                            ValidationHelper.ClearValidationErrors(employee);
                        }
                    }
                });

                // This is a lazy query, so it is evaluated again inside askUserAction when the
                // answer arrives.
                var changedEmployees = AllItems.Where(e => e.HasChanged);

                if (changedEmployees.Any())
                {
                    var askUserAction = new Action<MessageArgs>((ma) =>
                    {
                        canClose = ma.Result == MessageResultEnum.Yes;

                        if (canClose)
                        {
                            foreach (var employee in changedEmployees)
                            {
                                // The handler is removed before IsEditable and UndoAll change the
                                // wrapper, so these resets do not start a selection refresh or
                                // page validation.
                                employee.PropertyChanged -= ew_PropertyChanged;

                                employee.IsEditable = false;

                                employee.UndoAll();
                            }

                            tidyUpAction();

                            base.OnClosing(closingAction);
                        }
                    });

                    _dialogService.ShowMessage(this.View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.",
                                                                                askUserAction, System.Windows.MessageBoxButton.YesNo));

                    return;
                }

                tidyUpAction();
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }
    }
}
