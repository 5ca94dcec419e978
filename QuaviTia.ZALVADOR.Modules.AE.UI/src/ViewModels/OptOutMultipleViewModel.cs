using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using AE.UI.Helpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using lanbeLix;
using Theme = UK.Payroll.Common.Theme.ResourceHelper;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// Lets the user select several employees to opt out, attach files to each, validate the
    /// selection and save in the background, or cancel and undo every change.
    /// </summary>
    public class OptOutMultipleViewModel : PageHeaderViewModelBase
    {
        #region Fields

        private ObservableCollection<EmployeeWrapper> _originalEmployees;
        private ObservableCollection<EmployeeWrapper> _employees;
        private bool _selectionEventsSuspended;
        #endregion

        #region Constructors

        public OptOutMultipleViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService,
            IReportHelperService reportHelperService)
            : base(ns, aeService, dialogService, reportHelperService)
        {
            AddAttachmentCommand = new RelayCommand<EmployeeWrapper>(AddAttachment);
            SwapCommand = new RelayCommand(SwapSelections);
            ClearCommand = new RelayCommand(ClearSelections);
        }

        #endregion

        #region Commands

        /// <summary>
        /// AddAttachment command handler.
        /// </summary>
        public ICommand AddAttachmentCommand { get; private set; }

        public ICommand SwapCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Initialises the view model with the employees to opt out.
        /// </summary>
        /// <typeparam name="TArgs">The type of the initialisation arguments.</typeparam>
        /// <param name="view">The view.</param>
        /// <param name="args">Initialisation data.</param>
        public override void Initialise<TArgs>(IView view, TArgs args)
        {
            OptOutArguments optOutArguments = args as OptOutArguments;

            if (optOutArguments != null)
            {
                // Switching the shared wrapper mode to OptOut affects every EmployeeWrapper, and
                // it is reset to List only in the closing tidy-up, so the two must stay paired.
                EmployeeWrapper.Mode = EmployeeModeEnum.OptOut;
                _originalEmployees = optOutArguments.Employees;
                // Loading runs on the background worker, so base initialisation can finish before
                // the employee list is in place; OnInitialised completes the setup once loading
                // ends.
                DoLoad();
                base.Initialise(view, args);
            }
        }

        private void DoLoad()
        {
            // These handlers are attached for this run only and removed in FinishLoad, so the
            // shared worker can later be reused for saving without also rerunning the load.
            _backgroundWorker.DoWork += StartLoad;
            _backgroundWorker.RunWorkerCompleted += FinishLoad;
            StartBackgroundWorker(null);
        }

        private void StartLoad(object sender, DoWorkEventArgs e)
        {
            LoadEmployees();
        }

        private void LoadEmployees()
        {
            try
            {
                // Unhooking the previous collection first stops an employee being subscribed twice
                // and keeps a replaced list from raising events here.
                UnHookEmployees(_employees);
                // The list is the caller's collection, not a copy, so edits to selection and
                // attachments change the caller's wrappers directly; closing with cancel relies on
                // UndoAll to revert them.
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
                foreach (EmployeeWrapper employee in employees)
                {
                    employee.PropertyChanged += ew_PropertyChanged;
                }
            }
        }

        private void UnHookEmployees(IEnumerable<EmployeeWrapper> employees)
        {
            if (employees != null)
            {
                foreach (EmployeeWrapper employee in employees)
                {
                    employee.PropertyChanged -= ew_PropertyChanged;
                }
            }
        }
        private void FinishLoad(object sender, RunWorkerCompletedEventArgs args)
        {
            // Worker events must be detached even on error, otherwise a later save would run the
            // load handlers as well.
            StopBackgroundWorker(false);

            _backgroundWorker.DoWork -= StartLoad;
            _backgroundWorker.RunWorkerCompleted -= FinishLoad;

            if (args.Error == null)
            {
                OnInitialised(new InitialisedEventArgs() { Result = true });
            }
            else
            {
                OnInitialised(new InitialisedEventArgs() { Result = false });
            }
        }

        /// <summary>
        /// Runs when the view model is initialised.
        /// </summary>
        /// <param name="e">Data for the initialised event.</param>
        protected override void OnInitialised(InitialisedEventArgs e)
        {
            // Completion arrives from the worker, so property notifications and validation are
            // moved onto the UI thread.
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    IsInitialised = e.Result;
                    RaisePropertyChanged(() => AllItems);
                    OnEditableItemsChanged();
                    // Validation is enabled only after the list is loaded, because Validate does
                    // nothing while it is disabled and would otherwise flag an empty selection
                    // during loading.
                    EnableValidation(true);
                    base.OnInitialised(e);
                });
        }

        /// <summary>
        /// EmployeeWrapper PropertyChanged event handler.
        /// Note: this handler will ultimately called when an entity wrapper passes back to this viewmodel its isvalid state
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event data.</param>
        private void ew_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While a bulk selection is running, per-employee changes are ignored;
            // ResumeSelectionEvents(true) then raises one combined refresh.
            if (!SelectionEventsSuspended)
            {
                if (string.Compare(e.PropertyName, "IsEditable", true) == 0)
                {
                    OnEditableItemsChanged();
                }
                if (string.Compare(e.PropertyName, "IsValid", true) == 0)
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Handles adding attachment selected by the user through FileOpenDialog to OptOutAttachments list for selected employee.
        /// </summary>
        internal void AddAttachment(EmployeeWrapper wrapper)
        {
            // Get the attachment path and update the relevant employee/wrapper
            string attachmentPath = _dialogService.ShowFileOpenDialog("", "All files (*.*)|*.*");

            // The dialog returns an empty string when cancelled, and then nothing is added; a null
            // result would still be passed on to the wrapper.
            if (attachmentPath != string.Empty)
            {
                wrapper.AddOptOutAttachmentPath(attachmentPath);
            }
        }


        /// <summary>
        /// Suspends selections events whilst selections are manipulated.
        /// </summary>
        public void SuspendSelectionEvents()
        {
            SelectionEventsSuspended = true;
        }

        /// <summary>
        /// Resume selection events.
        /// </summary>
        /// <param name="raiseNow">If true raises select events now.</param>
        public void ResumeSelectionEvents(bool raiseNow = false)
        {
            SelectionEventsSuspended = false;

            if (raiseNow)
            {
                OnEditableItemsChanged();
            }
        }


        /// <summary>
        /// Gets or sets whether selection events should be suspended.
        /// </summary>
        public bool SelectionEventsSuspended
        {
            get
            {
                return _selectionEventsSuspended;
            }

            set
            {
                Set(() => SelectionEventsSuspended, ref _selectionEventsSuspended, value);
            }
        }

        /// <summary>
        /// Handle selecting all items.
        /// </summary>
        internal void SelectAll()
        {
            ProcessSelection(() => { _employees.ToList().ForEach(e => e.IsEditable = true); });
        }

        /// <summary>
        /// Handle swapping the selections.
        /// </summary>
        internal void SwapSelections()
        {
            ProcessSelection(() => { AllItems.ToList().ForEach(e => e.IsEditable = !e.IsEditable); });
        }

        /// <summary>
        /// Handle clearing the selections.
        /// </summary>
        internal void ClearSelections()
        {
            ProcessSelection(() => { EditableItems.ToList().ForEach(e => e.IsEditable = false); });
        }

        /// <summary>
        /// Process selection.
        /// </summary>
        /// <param name="action">The selection action.</param>
        private void ProcessSelection(Action action)
        {
            // IsBusy and suspension are always cleared in finally, so an exception in the action
            // cannot leave the view locked or events muted.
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
        /// Actions for when items have changed or misc property on EmployeeWrapper has changed.
        /// </summary>
        private void OnEditableItemsChanged()
        {
            RaisePropertyChanged(() => EditableItems);
            RaisePropertyChanged(() => AreAllEditable);
            RaisePropertyChanged(() => SummaryText);

            Validate();
        }

        /// <summary>
        /// Validates the form, depending on whether employees are selected and valid.
        /// </summary>
        /// <param name="force"></param>
        public override bool Validate(bool force = false)
        {
            bool valid = true;

            if (IsValidationEnabled)
            {
                // Employees are unhooked while validating so that IsValid changes raised by
                // reading wrapper state cannot call Validate again recursively.
                UnHookEmployees(_employees);
                GeneralValidationFailureText = string.Empty;

                // An empty selection is invalid, for example 0 of 5 selected gives the prompt to
                // select employees.
                if (!EditableItems.Any())
                {
                    GeneralValidationFailureText = "Select one or more employees to opt out.";
                    valid = false;
                }
                else
                {
                    foreach (var employee in EditableItems)
                    {
                        if(employee.IsEditable)
                        {
                            // The loop stops at the first invalid employee, so only that
                            // employee's failure text is shown.
                            valid = employee.IsValid;

                            if (!valid)
                            {
                                GeneralValidationFailureText = employee.GeneralValidationFailureText;
                                break;
                            }
                        }
                    }
                }
                
                HookEmployees(_employees);
            }

            // When validation is disabled the form is reported valid.
            IsValid = valid;
            return valid;
        }

        /// <summary>
        /// Handles the Save event, saving the opt-out changes for the employees.
        /// </summary>
        protected override void OnSave()
        {
            // Cancel is disabled from the start of a save; it is enabled again when validation or
            // the save fails, or when the result message closes the view.
            IsCancellable = false;

            if(Validate())
            {
                _backgroundWorker.DoWork += StartSave;
                _backgroundWorker.RunWorkerCompleted += FinishSave;
                StartBackgroundWorker(null);
            }
            else
            {
                IsCancellable = true;
            }
        }

        private void StartSave(object sender, DoWorkEventArgs e)
        {
            var helper = new OptOutHelper(_aeService);
            // All loaded employees are passed, selected or not; the helper is left to decide which
            // ones to opt out.
            e.Result = helper.Save(AllItems.ToList());
        }

        private void FinishSave(object sender, RunWorkerCompletedEventArgs e)
        {
            StopBackgroundWorker(false);

            _backgroundWorker.DoWork -= StartSave;
            _backgroundWorker.RunWorkerCompleted -= FinishSave;

            if (e.Error == null)
            {
                OperationResult result = e.Result as OperationResult;

                // Closing re-enables Cancel so OnClosing will tidy up and not return false.
                Action<MessageArgs> closeAction = ma =>
                                                  {
                                                      IsCancellable = true;
                                                      OnRequestClose(closeResult => { });
                                                  };

                if (result != null)
                {
                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View,
                                new MessageArgs(MessageTypeEnum.Information,
                                    Theme.GetString("ModuleName"),
                                    result.Message,
                                    closeAction,
                                    MessageBoxButton.OK));
                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View,
                                new MessageArgs(MessageTypeEnum.Error,
                                    Theme.GetString("ModuleName"),
                                    result.Message,
                                    closeAction,
                                    MessageBoxButton.OK));
                            return;
                        }
                    }
                }

                // Reached on a null result or an empty message, and the view closes without a
                // prompt.
                closeAction(null);
            }
            else
            {
                // After an unexpected error the view stays open and the user can cancel.
                IsCancellable = true;
                _dialogService.ShowMessage(View,
                                new MessageArgs(MessageTypeEnum.Error,
                                                Theme.GetString("ModuleName"),
                                                "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.",
                                                MessageBoxButton.OK));
            }
        }


        /// <summary>
        /// Invoked when the view model is about to be closed.
        /// </summary>
        /// <param name="closingAction">The action to perform when closing prompt has completed</param>
        public override void OnClosing(Action<bool> closingAction)
        {
            bool canClose = true;
            // When Cancel is disabled, for example while saving, closing is always refused.
            if (IsCancellable)
            {
                // Determine if any changes have been made to the employees.
                var changedEmployees = AllItems.Where(e => e.HasChanged);

                // Clears the validation for all the employee wrappers and unhooks validation handling.
                Action tidyUpAction = () =>
                                      {
                                          EmployeeWrapper.Mode = EmployeeModeEnum.OptOut;
                                          UnHookEmployees(AllItems);

                                          foreach (EmployeeWrapper employee in AllItems)
                                          {
                                              ValidationHelper.ClearValidationErrors(employee);
                                          }
                                      };

                // Only a change prompts for confirmation; with no changes the view tidies up and
                // closes at once.
                if (changedEmployees.Any())
                {
                    Action<MessageArgs> action = ma =>
                                                 {
                                                     // Answering No keeps all edits, the mode and the
                                                     // handlers, and the view stays open.
                                                     canClose = (ma.Result == MessageResultEnum.Yes);

                                                     if (canClose)
                                                     {
                                                         // Undo all changes made to employee wrappers.
                                                         foreach (EmployeeWrapper employee in changedEmployees)
                                                         {
                                                             employee.PropertyChanged -= ew_PropertyChanged;
                                                             // Clearing the selection before UndoAll keeps the
                                                             // wrapper from being left selected.
                                                             employee.IsEditable = false;
                                                             employee.UndoAll();
                                                         }

                                                         base.OnClosing(null);
                                                         tidyUpAction();
                                                     }

                                                     closingAction(canClose);
                                                 };

                    // Display message to confirm cancel option.
                    _dialogService.ShowMessage(View, new QuestionMessageArgs( Theme.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.", action, MessageBoxButton.YesNo));
                    // The closing action is invoked from the prompt callback, so it must not also
                    // be called below.
                    return;
                }
                else
                {
                    if (canClose)
                    {
                        tidyUpAction();
                    }
                }
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }

        private IEnumerable<EmployeeWrapper> GetEmployees()
        {
            // Printing, emailing and exporting cover only the selected employees.
            return AllItems.Where(e => e.IsEditable);
        }

        /// <summary>
        /// Handles printing of print queue.
        /// </summary>
        protected override void DoPrint()
        {
            DoPrint("opt out.report", GetEmployees());
        }

        /// <summary>
        /// Handles emailing of print queue.
        /// </summary>
        protected override void DoEmail()
        {
            DoEmail("opt out.report", GetEmployees());
        }

        /// <summary>
        /// Handles exporting of print queue.
        /// </summary>
        protected override void DoExport()
        {
            DoExport("opt out.report", GetEmployees());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the view title.
        /// </summary>
        public override string Title
        {
            get
            {
                return "Opt-out";
            }
        }

        /// <summary>
        /// Gets the page prompt to display at the top of the view.
        /// </summary>
        public override string PagePrompt
        {
            get
            {
                return
                "This window displays employees who are currently members of a pension scheme.\r\nYou can opt employees out of a qualifying scheme and if applicable, refund any contributions.\r\nSelect the employees that have chosen to opt-out or leave their pension scheme.\r\n";
            }
        }

        /// <summary>
        /// Gets the help id for this view.
        /// </summary>
        public override WebPage HelpId
        {
            get
            {
                return WebPage.AutoEnrolmentOptOut;
            }
        }

        public string SummaryText
        {
            get
            {
                // Example: 0 selected gives "0 people will be opted out."; only exactly 1 uses the
                // singular.
                int count = EditableItems.Count();

                switch (count)
                {
                    case 1:
                        return "1 person will be opted out.";
                    default:
                        return string.Format("{0} people will be opted out.", count);
                }
            }
        }

        public string ActionDescription
        {
            get
            {
                return
                    "To apply your changes and return to the Pension assessment window, click Opt-out.\r\nTo discard any changes and return to the Pension assessment window, click Cancel.\r\n";
            }
        }
        
        /// <summary>
        /// Gets the employee items that are editable.
        /// </summary>
        public IEnumerable<EmployeeWrapper> EditableItems
        {
            get
            {
                if (_employees != null)
                {
                    return _employees.Where(e => e.IsEditable == true);
                }
                else
                {
                    // An empty list stands in for the collection before loading finishes.
                    return new List<EmployeeWrapper>();
                }
            }
        }

        /// <summary>
        /// Gets whether all employee items are editable.
        /// </summary>
        public bool? AreAllEditable
        {
            get
            {
                int totalCount = (_employees == null ? 0 : _employees.Count());
                int editableCount = EditableItems.Count();
                // With no employees loaded, 0 equals 0, so the header reports all selected; a null
                // result is never returned.
                return totalCount == editableCount;
            }
            set
            {
                // Select all when set to true; clear all when set to false
                if (value == true)
                {
                    SelectAll();
                }
                if (value == false)
                {
                    ClearSelections();
                }
            }
        }

        public ObservableCollection<EmployeeWrapper> AllItems
        {
            get { return _employees; }
        }
        #endregion
    }
}
