/*
 * Drives a page where the user picks which eligible employees to opt in, then saves them on a
 * background worker. Initialise keeps only employees whose CanOptIn is true. It also records
 * whether any were dropped and whether any opted in within the previous 12 months; those two flags
 * pick the messages shown when the view activates. Selection is the IsEditable flag on each
 * wrapper, and the select-all, swap and clear commands change it in bulk through ProcessSelection,
 * which mutes the per-employee handler and then refreshes and validates once. Closing undoes
 * changed employees after confirmation and resets the static EmployeeWrapper.Mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using GalaSoft.MvvmLight.Command;
using lanbeLix;
using UK.Payroll.Common.Theme;
using Common.UI.Reporting;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    public class OptInMultipleViewModel : PageHeaderViewModelBase
    {
        /// <summary>
        /// Employees that can opt in; null until Initialise receives OptInArguments, which
        /// EditableItems and AreAllEditable guard against.
        /// </summary>
        ObservableCollection<EmployeeWrapper> _employees;
        /// <summary>
        /// While true, ew_PropertyChanged ignores employee changes, so a bulk selection change
        /// raises notifications and validates only once at the end.
        /// </summary>
        bool _selectionEventsSuspended;
        bool _hasEmployeesThatHaveOptedInInPrevious12Months;
        /// <summary>
        /// True when Initialise filtered out at least one employee because its CanOptIn was false.
        /// </summary>
        bool _partialInvalidSelection;

        public OptInMultipleViewModel(INavigationService ns, 
            IAppServiceAE aeService, 
            IDialogService dialogService, 
            IReportHelperService reportHelperService) : base(ns, aeService, dialogService, reportHelperService)           
        {
            // AddAttachment takes the wrapper of the row the command is bound to; the other two
            // commands act on the whole list.
            AddAttachmentCommand = new RelayCommand<EmployeeWrapper>(AddAttachment);
            SwapCommand = new RelayCommand(SwapSelections);
            ClearCommand = new RelayCommand(ClearSelections);
        }

        #region Properties

        public override string Title
        {
            get
            {
                return "Opt-in";
            }
        }        

        public override string PagePrompt
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("This window displays employees eligible to be opted in to an automatic enrolment scheme, and those employees");
                sb.AppendLine("who can choose to join a pension scheme.");
                sb.AppendLine(string.Empty);
                sb.AppendLine("Select the employees that have chosen to opt in or join a pension scheme, then select the pension scheme to assign them to.");
                
                return sb.ToString();
            }
        }

        public override WebPage HelpId => WebPage.ReadyToOptIn;

        public ICommand AddAttachmentCommand { get; private set; }
        public ICommand SwapCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }

        /// <summary>
        /// Selected employees are those with IsEditable set. The query is lazy, so every Count or
        /// enumeration re-reads the flags. Before Initialise it returns an empty list, so counts
        /// see zero.
        /// </summary>
        public IEnumerable<EmployeeWrapper> EditableItems
        {
            get
            {
                if (_employees != null)
                {
                    return _employees.Where(e => e.IsEditable);
                }

                IEnumerable<EmployeeWrapper> dummyOne = new List<EmployeeWrapper>();

                return dummyOne;
            }
        }

        public ObservableCollection<EmployeeWrapper> AllItems => _employees;

        /// <summary>
        /// True when every loaded employee is selected: 3 loaded and 3 selected gives true, 3 and 2
        /// gives false, and with no list both counts are 0 so it gives true. The getter never
        /// returns null.
        /// </summary>
        public bool? AreAllEditable
        {
            get
            {
                int countOfEmployees = _employees == null ? 0 : _employees.Count;

                int countOfEditableEmployees = EditableItems.Count();

                return countOfEmployees == countOfEditableEmployees;
            }

            // Only true or false act; a null assignment changes nothing.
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

        public string SummaryText
        {
            get
            {
                string result = string.Empty;

                // Only exactly 1 takes the singular wording; 0 gives "0 people will be opted in."
                int countEditableItems = EditableItems.Count();

                if (countEditableItems == 1)
                {
                    result = "1 person will be opted in.";
                }
                else
                {
                    result = string.Format("{0} people will be opted in.", countEditableItems);
                }

                return result;
            }
        }

        public string ButtonInformation
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(string.Empty);
                sb.AppendLine(string.Empty);
                sb.AppendLine("To apply your changes and return to the Pension assessment window, click Opt In.");
                sb.AppendLine("To discard any changes and return to the Pension assessment window, click Cancel.");

                return sb.ToString();
            }
        }

        #endregion

        #region ViewModelBase overrides

        #region Initialise
        public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
        {
            // Any other argument type is ignored entirely, leaving _employees null and skipping
            // base initialisation and validation.
            if (args is OptInArguments)
            {
                // Mode is set on the type, so it applies to every EmployeeWrapper until OnClosing
                // resets it to Normal.
                EmployeeWrapper.Mode = EmployeeModeEnum.OptIn;

                OptInArguments arguments = args as OptInArguments;
                _employees = new ObservableCollection<EmployeeWrapper>(arguments.Employees.Where(e => e.CanOptIn));

                _hasEmployeesThatHaveOptedInInPrevious12Months = AllItems.Where(e => e.HasOptedInInPrevious12Months).Any();
                // Compares filtered and original counts: 5 passed in with 4 able to opt in gives
                // true, which triggers the ineligible-employee message.
                _partialInvalidSelection = !(_employees.Count() == arguments.Employees.Count());

                #region Initialize
                base.Initialise(view, args);
                // Enabled only once the list exists, because Validate reads EditableItems and
                // rehooks _employees.
                EnableValidation();
                #endregion
            }
        }
        #endregion
        #region OnViewActivated

        protected override void OnViewActivated()
        {
            base.OnViewActivated();
            ProcessMessages();
        }

        /// <summary>
        /// Shows up to two messages in sequence. The ineligible notice comes first, and the
        /// 12-month notice is shown from its callback, so the second appears only after the first
        /// is dismissed. With no dropped employees, the 12-month check runs directly.
        /// </summary>
        private void ProcessMessages()
        {
            if (_partialInvalidSelection)
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.InfoOk,
                                                                 ResourceHelper.GetString("ModuleName"),
                                                                 "Some of the employees selected aren’t eligible for this particular option and won't appear.",
                                                                 a => ShowAlreadyOptedMessage(a),
                                                                 MessageBoxButton.OK));
            }
            else
            {
                ShowAlreadyOptedMessage(null);
            }
        }

        /// <summary>
        /// Takes MessageArgs so it fits the dialog callback signature and can be chained after the
        /// first message.
        /// </summary>
        private void ShowAlreadyOptedMessage(MessageArgs args)
        {
            if (_hasEmployeesThatHaveOptedInInPrevious12Months)
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.DefaultOk,
                                                                 ResourceHelper.GetString("ModuleName"),
                                                                 "Some employees have opted in to a pension scheme within the last 12 months. You’re not required to accept their opt in request, but may choose to do so.",
                                                                 MessageBoxButton.OK));
            }
        }

        #endregion

        /// <summary>
        /// Skips a null list. Calling this twice without UnHookEmployees would attach the handler
        /// twice, which Validate avoids by unhooking first. Within this class it is called only
        /// from Validate.
        /// </summary>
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
        /// CheckBeginInvokeOnUI runs the body at once when on the UI thread and queues it there
        /// otherwise, so the property notifications reach bindings on the dispatcher.
        /// </summary>
        protected override void OnInitialised(Druid.MVVM.WPF.Common.InitialisedEventArgs e)
        {
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    IsInitialised = e.Result;

                    RaisePropertyChanged(() => AllItems);

                    // Publishes the selection-derived properties now that AllItems is available,
                    // before the base handler runs.
                    OnEditableItemsChanged();
                    base.OnInitialised(e);
                });
        }

        /// <summary>
        /// Names are compared case-insensitively. An IsEditable change refreshes the selection
        /// summary and an IsValid change reruns Validate; both are skipped while selection events
        /// are suspended.
        /// </summary>
        private void ew_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!SelectionEventsSuspended)
            {
                if (string.Compare(e.PropertyName, "IsEditable", true) == 0)
                {
                    OnEditableItemsChanged();
                }
                else if (string.Compare(e.PropertyName, "IsValid", true) == 0)
                {
                    Validate();
                }
            }
        }

        internal void AddAttachment(EmployeeWrapper wrapper)
        {
            string filePath = _dialogService.ShowFileOpenDialog(string.Empty, "All files (*.*)|*.*");

            // The path is added only when the dialog returns something other than an empty string.
            if (filePath != string.Empty)
            {
                wrapper.AddOptInAttachmentPath(filePath);
            }
        }

        public void SuspendSelectionEvents()
        {
            SelectionEventsSuspended = true;
        }

        /// <summary>
        /// With raiseNow, a single refresh and validation covers all the flag changes made while
        /// suspended.
        /// </summary>
        public void ResumeSelectionEvents(bool raiseNow = false)
        {
            SelectionEventsSuspended = false;

            if (raiseNow)
            {
                OnEditableItemsChanged();
                Validate();
            }
        }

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

        internal void SelectAll()
        {
            // ToList takes a snapshot before the flags are changed.
            ProcessSelection(() => _employees.ToList().ForEach(e => e.IsEditable = true));
        }

        internal void SwapSelections()
        {
            // Inverts each flag: selected A and unselected B become unselected A and selected B.
            ProcessSelection(() => AllItems.ToList().ForEach(e => e.IsEditable = !e.IsEditable));
        }

        internal void ClearSelections()
        {
            // ToList fixes which employees are cleared before any flag changes, because
            // EditableItems re-evaluates IsEditable while it is being enumerated.
            ProcessSelection(() => EditableItems.ToList().ForEach(e => e.IsEditable = false));
        }

        /// <summary>
        /// The finally block resumes events and clears IsBusy even if the action throws.
        /// ResumeSelectionEvents(true) then raises the summary properties and validates once.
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
        /// All three properties are derived from IsEditable, so the list, the select-all checkbox
        /// and the summary refresh together.
        /// </summary>
        private void OnEditableItemsChanged()
        {
            RaisePropertyChanged(() => EditableItems);
            RaisePropertyChanged(() => AreAllEditable);
            RaisePropertyChanged(() => SummaryText);
        }

        /// <summary>
        /// With validation enabled, returns false with a prompt when nothing is selected. Otherwise
        /// it returns false with the failure text of the first invalid selected employee, or true
        /// if all are valid. With validation disabled, result stays true.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            bool result = true;

            //check we're validation enabled
            if (IsValidationEnabled)
            {
                // Detached during the pass so that IsValid notifications raised while it runs
                // can't re-enter Validate; reattached below.
                UnHookEmployees(_employees);

                result = true;
                GeneralValidationFailureText = string.Empty;

                // For example, clearing every selection leaves a count of 0, so the page is
                // invalid with the prompt text.
                if (EditableItems.Count() == 0)
                {
                    GeneralValidationFailureText = "Select one or more employees to opt in.";
                    result = false;
                }
                else
                {                    
                    // Stops at the first invalid employee, so only that employee's message is
                    // shown.
                    foreach (EmployeeWrapper e in EditableItems)
                    {
                        if (e.IsEditable)
                        {
                            result = e.IsValid;

                            if (!result)
                            {
                                GeneralValidationFailureText = e.GeneralValidationFailureText;
                                break;
                            }
                        }
                    }
                }

                HookEmployees(_employees);
            }

            // Reached whether or not validation is enabled.
            IsValid = result;

            return result;
        }

        #region Save

        /// <summary>
        /// Closing is blocked while the save runs. The handlers are attached for each save and
        /// detached in FinishSave, so a later save doesn't run them twice.
        /// </summary>
        protected override void OnSave()
        {
            IsCancellable = false;

            _backgroundWorker.DoWork += StartSave;
            _backgroundWorker.RunWorkerCompleted += FinishSave;

            StartBackgroundWorker(null);
        }

        /// <summary>
        /// Runs on the worker thread and passes every loaded employee, selected or not; the
        /// OperationResult becomes e.Result for FinishSave.
        /// </summary>
        private void StartSave(object sender, DoWorkEventArgs e)
        {
            OptInHelper helper = new OptInHelper(_aeService);
            e.Result = helper.Save(AllItems.ToList());
        }

        private void FinishSave(object sender, RunWorkerCompletedEventArgs e)
        {
            StopBackgroundWorker(false);

            // Detaching here keeps the next OnSave from subscribing a second copy of each handler.
            _backgroundWorker.DoWork -= StartSave;
            _backgroundWorker.RunWorkerCompleted -= FinishSave;

            if (e.Error == null)
            {
                OperationResult result = e.Result as OperationResult;

                // IsCancellable is restored before requesting close because OnClosing refuses to
                // close while it is false. The action runs when the message is dismissed, or at
                // once when there is no message.
                Action<MessageArgs> closeAction = ma =>
                {
                    IsCancellable = true;

                    OnRequestClose(_ =>
                    {                        
                    });
                };

                // Success and failure differ only in the message type; both close the page
                // afterwards.
                if (result.Success)
                {
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.DefaultOk, ResourceHelper.GetString("ModuleName"), result.Message, closeAction, MessageBoxButton.OK));
                    }
                    else
                    {
                        closeAction(null); // No Success message in XML so call with null 
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.ErrorOk, ResourceHelper.GetString("ModuleName"), result.Message, closeAction, MessageBoxButton.OK));
                    }
                    else
                    {
                        closeAction(null); // No message in XML for fail response!
                    }
                }
            }
            else
            {
                // After an exception the page stays open and can be cancelled again; no close is
                // requested.
                IsCancellable = true;

                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.ErrorOk, ResourceHelper.GetString("ModuleName"), "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.", MessageBoxButton.OK));
            }
        }

        #endregion

        #region Cancel
        /// <summary>
        /// Reports through closingAction instead of a return value, because the confirmation answer
        /// may arrive later from the dialog. With no changes it tidies up and allows closing, with
        /// changes it asks first, and while a save is running it refuses.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            bool canClose = true;

            if (IsCancellable)
            {
                // Resets the static Mode, detaches handlers and clears validation errors from
                // every loaded employee.
                Action tidyUpAction = () =>
                {
                    EmployeeWrapper.Mode = EmployeeModeEnum.Normal;

                    UnHookEmployees(AllItems);

                    foreach (EmployeeWrapper ew in AllItems)
                    {
                        ValidationHelper.ClearValidationErrors(ew);
                    }
                };

                // Lazy, so the loop in the callback re-runs the filter at that moment.
                IEnumerable<EmployeeWrapper> changedEmployees = AllItems.Where(e => e.HasChanged);

                if (changedEmployees.Any())
                {
                    _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.",
                        ma =>
                        {
                            canClose = ma.Result == MessageResultEnum.Yes;

                            if (canClose)
                            {
                                // Each changed employee is detached before being deselected and
                                // rolled back, so those changes don't refresh selection or
                                // validate.
                                foreach (EmployeeWrapper ew in changedEmployees)
                                {
                                    ew.PropertyChanged -= ew_PropertyChanged;
                                    ew.IsEditable = false;
                                    ew.UndoAll(false);
                                }

                                base.OnClosing(null);
                                
                                tidyUpAction();
                            }

                            closingAction(canClose);
                        },
                        MessageBoxButton.YesNo));
                    // Returns early because closingAction is called from the dialog callback
                    // instead.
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

        #endregion

        #endregion

        #region Reporting
        /// <summary>
        /// Reports cover only the selected employees.
        /// </summary>
        private IEnumerable<EmployeeWrapper> GetEmployees()
        {
            return AllItems.Where(e => e.IsEditable);
        }

        protected override void DoPrint()
        {
            base.DoPrint("opt in.report", GetEmployees());
        }

        protected override void DoEmail()
        {
            base.DoEmail("opt in.report", GetEmployees());
        }

        protected override void DoExport()
        {
            base.DoExport("opt in.report", GetEmployees());
        }
        #endregion
    }

    /// <summary>
    /// Carries the caller's employees into Initialise of both opt-in view models.
    /// </summary>
    public class OptInArguments
    {
        public ObservableCollection<EmployeeWrapper> Employees{get;set;}
    }
}
