/*
 * Drives a tab that lists payees, filters them by status group or creditor type, and lets the user
 * submit selected payees for approval or silence alerts on problem payees. Loading runs the
 * function from InitialiseDataLoadFunction, and the loaded action replaces AllItems and recomputes
 * the approval count. Submission opens a send dialog through the main navigation service. Its
 * callback copies the returned statuses onto the matching selected wrappers, deselects the changed
 * ones and reapplies the filter. Initialise has to run before the status and message commands
 * execute, because it creates the local navigation service they use.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
using Payments.AppServices.Interfaces;
using System.Text;
using Common.UI.Services;
using Reporting.AppServices.Interfaces;

namespace SPS.UI.ViewModels
{
    /// <summary>
    /// ViewModel for the Payees tab
    /// </summary>
    public class PayeesTabViewModel : DataRefreshSingleGridViewModel<PayeeWrapper, PayeeDTO, PayeeFilterTypes>, ISelectedItemsViewModel
    {
        /// <summary>
        /// Shows the error, validation and cancel-confirmation messages, each against this view
        /// model's View.
        /// </summary>
        private readonly IDialogService _dialogService;

        /// <summary>
        /// Supplies the payee list on load and carries out the alert suppression.
        /// </summary>
        private readonly IAppServicePayments _paymentsService;

        /// <summary>
        /// The same navigation service passed to the base class; its MainView hosts the send
        /// dialog.
        /// </summary>
        private INavigationService _ns;

        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewProvider _viewProvider;

        /// <summary>
        /// Stays null until Initialise builds it from the view, so both alert commands depend on
        /// Initialise having run.
        /// </summary>
        private SingleWindowNavigationService _localNavService;

        private RelayCommand<PayeeWrapper> _showStatusInfoCommand;

        private RelayCommand<PayeeWrapper> _showMessageCommand;

        /// <summary>
        /// Created on first read and reused, so bindings always get the same command instance; each
        /// execution opens a PayeeMessageAlertViewModel for the payee passed as the parameter.
        /// </summary>
        public RelayCommand<PayeeWrapper> ShowStatusInfoCommand
        {
            get
            {
                return _showStatusInfoCommand ?? (_showStatusInfoCommand =
                    new RelayCommand<PayeeWrapper>(
                        (pw) =>
                        {
                            PayeeMessageAlertViewModel c = new PayeeMessageAlertViewModel(pw);
                            _localNavService.ShowViewModel(c);
                        }));
            }
        }

        /// <summary>
        /// Works like ShowStatusInfoCommand but opens an InfoMessageAlertViewModel for the given
        /// payee.
        /// </summary>
        public RelayCommand<PayeeWrapper> ShowMessageCommand
        {
            get
            {
                return _showMessageCommand ?? (_showMessageCommand =
                    new RelayCommand<PayeeWrapper>(
                        (pw) =>
                        {
                            InfoMessageAlertViewModel c = new InfoMessageAlertViewModel(pw);
                            _localNavService.ShowViewModel(c);
                        }));
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand _submitForApprovalCommand;
        /// <summary>
        /// Set when a submission starts and cleared only in the send callback; while it is true,
        /// the submit command's can-execute returns false, so a second send can't overlap the
        /// first.
        /// </summary>
        private bool _sending = false;
        /// <summary>
        /// The Command used for Submitting Payees for Approval
        /// </summary>
        /// <value>The submit for approval command</value>
        public GalaSoft.MvvmLight.Command.RelayCommand SubmitForApprovalCommand
        {
            get
            {
                return _submitForApprovalCommand ?? (_submitForApprovalCommand =
                    new GalaSoft.MvvmLight.Command.RelayCommand(
                        () =>
                        {
                            try
                            {
                                _sending = true;
                                // Makes bound controls re-query can-execute straight away, so the
                                // submit button disables before the dialog opens.
                                this.SubmitForApprovalCommand.RaiseCanExecuteChanged();
                                if (this.SelectedItems != null && this.SelectedItems.Count() > 0)
                                {
                                    // Only selected payees whose status is in the
                                    // RequiresSubmission group are sent. For example, selecting
                                    // three payees of which one is already approved sends two.
                                    SendPayeesArgs args = new SendPayeesArgs
                                    {
                                        Payees = this.SelectedItems.Where(i => PayeesSummary.StatusFilters[PayeeFilterTypes.RequiresSubmission].Contains(i.Status)).Select(i => i.DTO).ToList(),
                                        CallBack = (s) =>
                                        {
                                            // Statuses are merged back only on success, but
                                            // _sending is reset and the command re-queried either
                                            // way.
                                            if (s.Succeeded)
                                            {
                                                // Update the affected Payees...
                                                foreach (var u in s.Results)
                                                {
                                                    // Each returned result is matched to a selected
                                                    // wrapper by UID, and the loop stops at the first
                                                    // match, so the work is at most results times
                                                    // selected items.
                                                    foreach (var p in this.SelectedItems)
                                                    {
                                                        if (u.UID == p.DTO.UID)
                                                        {
                                                            // An unchanged status needs no update or save.
                                                            if (p.Status == u.Status)
                                                                break;  // if we are here, then it is Ok to drop out of the inner loop
                                                            else
                                                            {
                                                                p.IsSelected = false; // this will deselcet and remove the Payee from the SelectedItems collection
                                                                // The status reported by the service is written onto
                                                                // the wrapper and saved, so the row shows the new
                                                                // status.
                                                                p.Status = u.Status;
                                                                p.Save();
                                                            }

                                                            break; // Once Found Break out of inner loop.
                                                        }
                                                    }
                                                }

                                                // new we've updated the Payees individually, we can refresh the Selection count
                                                this.RefreshSelectedForApproval();
                                                // Both are computed from the items, so bindings must
                                                // be told to read them again after statuses change.
                                                this.RaisePropertyChanged(() => this.HasSelectableItems);
                                                this.RaisePropertyChanged(() => this.AreAllSelected);

                                                // Re-runs the active filter, so payees whose new
                                                // status falls outside the shown status group drop
                                                // out of view.
                                                this.ApplyFilter();
                                            }

                                            _sending = false;
                                            this.SubmitForApprovalCommand.RaiseCanExecuteChanged();
                                        }
                                    };

                                    // The send itself happens from this dialog; the args' CallBack
                                    // is the only place that ends the sending state.
                                    this._ns.ShowViewModel<SendPayeeViewModel, SendPayeesArgs>(args, this._ns.MainView, false, true);
                                }
                            }
                            catch (Exception e)
                            {
                                // Any exception while building or showing the send is reported as
                                // an error dialog containing the exception's message.
                                _dialogService.ShowMessage(
                                    View,
                                    new MessageArgs(
                                        MessageTypeEnum.Error,
                                        "An exception was caught",
                                        GetFriendlyErrorMessageForException(e),
                                        MessageBoxButton.OK
                                    )
                                );
                            }
                        },
                        () => this.SelectedItemCount > 0 && this._sending == false));
            }
        }

        private ICommand _toggleDimissedStatusCommand;

        /// <summary>
        /// Enabled only when some selected payee has no suppressed alert and a status in the
        /// Queried, Rejected or UnableToProcess groups. ToggleDimissedStatus repeats this exact
        /// test, so a change to one must be made in the other. The command only ever sets
        /// IsAlertSuppressed to true.
        /// </summary>
        public ICommand ToggleDimissedStatusCommand
        {
            get
            {
                return _toggleDimissedStatusCommand ?? (_toggleDimissedStatusCommand = new RelayCommand(
                        ToggleDimissedStatus,
                        () =>
                        {
                            return (this.SelectedItems.Where(
                            i =>
                                i.IsAlertSuppressed == false &&
                                (
                                    PayeesSummary.StatusFilters[PayeeFilterTypes.Queried].Contains(i.Status)
                                    ||
                                    PayeesSummary.StatusFilters[PayeeFilterTypes.Rejected].Contains(i.Status)
                                    ||
                                    PayeesSummary.StatusFilters[PayeeFilterTypes.UnableToProcess].Contains(i.Status)
                                )
                            ).Any());
                        }));
            }
        }

        private void ToggleDimissedStatus()
        {
            // A lazy query: Count, Select and ToList below each re-run it against the wrappers'
            // current state.
            var eligablePayees = this.SelectedItems.Where(
                i => 
                    i.IsAlertSuppressed == false 
                    && 
                    (
                        PayeesSummary.StatusFilters[PayeeFilterTypes.Queried].Contains(i.Status)
                        ||
                        PayeesSummary.StatusFilters[PayeeFilterTypes.Rejected].Contains(i.Status)
                        ||
                        PayeesSummary.StatusFilters[PayeeFilterTypes.UnableToProcess].Contains(i.Status)
                    )
                );

            // Counted before any wrapper changes; once suppression is set, the query would match
            // none of these payees.
            int tagCounter = eligablePayees.Count();

            // Holds the DTOs themselves, not bare identifiers.
            var uids = eligablePayees.Select(i => i.DTO).ToList();

            // The backend receives every eligible DTO in one call.
            _paymentsService.PayeeOperations.SuppressAlert(
                SDK.API.Interfaces.CommandOperation.Execute,
                uids.ToList()
            );

            // Iterates a snapshot because deselecting removes a payee from SelectedItems and
            // suppressing removes it from the query's matches, both mid-loop.
            foreach (var p in eligablePayees.ToList())
            {
                p.IsSelected = false;
                p.IsAlertSuppressed = true;

                p.Save();
                // no need to update the DTO as the backend service does that
            }

            // Lowered by the number of alerts suppressed; for example, a Tag of 5 with two payees
            // suppressed becomes 3.
            this.Tag -= tagCounter;

            this.RaisePropertyChanged(() => this.HasSelectableItems);
            this.RaisePropertyChanged(() => this.AreAllSelected);
        }

        /// <summary>
        /// True when at least one filtered payee allows selection; false when the filtered list is
        /// empty or none allow it.
        /// </summary>
        public bool HasSelectableItems
        {
            get
            {
                return this.FilteredItems.Where(p => p.IsSelectionAllowed == true).Any();
            }
        }

        /// <summary>
        /// Compares the selectable filtered items with the selected ones. For example, 4 selectable
        /// and 4 selected gives true. Zero selectable gives false, so an empty list never reads as
        /// all selected.
        /// </summary>
        protected override bool CheckAreAllSelected()
        {
            var count = this.FilteredItems == null ? 0 : this.FilteredItems.Where(i => i.IsSelectionAllowed).Count();
            var selected = this.SelectedItems.Count();

            return count == 0 ? false : count == selected;
        }

        /// <summary>
        /// PayeesTabViewModel Constructor
        /// </summary>
        /// <param name="ns">ns</param>
        /// <param name="dialogService">dialogService</param>
        /// <param name="paymentsService">paymentsService</param>
        public PayeesTabViewModel(INavigationService ns, IDialogService dialogService, IAppServicePayments paymentsService, IViewModelLocator vml, IViewProvider vp)
            : base(ns, false)
        {
            // The base class receives the navigation service and false; the remaining services are
            // kept for later use.
            _dialogService = dialogService;
            _paymentsService = paymentsService;

            _ns = ns;
            _viewModelLocator = vml;
            _viewProvider = vp;
        }


        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // Built around this tab's own view, with the view lookup service taken from the global
            // ServiceContainer.
            _localNavService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator, ServiceContainer.Instance.Resolve<IViewLookupService>());
        }

        /// <summary>
        /// Loads the Payees
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<PayeeWrapper>>> InitialiseDataLoadFunction()
        {
            // The returned function runs on every load, so each refresh fetches payees from the
            // service again.
            return (() =>
            {
                var res = _paymentsService.PayeeOperations.GetPayees();

                // Each DTO is wrapped with ControlAllowedSelections set to true.
                var items = WrapperFactory.WrapObjects<PayeeWrapper, PayeeDTO>(
                    res.Data,
                    dto => new PayeeWrapper(dto) { ControlAllowedSelections = true }
                    );

                // The service's validation travels with the wrapped items, so the loaded action
                // can check it before using the data.
                var result = new DataServiceResult<IEnumerable<PayeeWrapper>>(res.Validation, items);

                return result;
            });
        }

        protected override Action<Common.UI.Helpers.CallbackArgs<Common.UI.Helpers.DataServiceResult<IEnumerable<PayeeWrapper>>>> InitialiseDataLoadedAction()
        {
            // AllItems is replaced only when the load succeeded and CheckDataResult accepts the
            // validation; otherwise the existing items stay.
            return ((r) =>
            {
                // Make sure we show errors...
                if (r.State == AsyncProcessorState.Successful && this.CheckDataResult(r.Result.Validation))
                {
                    // A null result yields an empty collection instead of leaving old items in
                    // place.
                    this.AllItems =  r.Result == null ? new System.Collections.ObjectModel.ObservableCollection<PayeeWrapper>() : new System.Collections.ObjectModel.ObservableCollection<PayeeWrapper>(r.Result.Data);

                    this.RaisePropertyChanged(() => Tag);
                    // The approval count is recomputed against the newly loaded items.
                    RefreshSelectedForApproval();
                }
            });
        }

        /// <summary>
        /// Initialises a Filter function. Derived classes can override this to provide custom filtering mechanisms and/or visual translation through the 'tag' parameter
        /// </summary>
        /// <param name="filter">The type of filter to apply</param>
        /// <param name="tag">An optional parameter for use in the Filter function. Derived classes can use this to further refine the filter. Not used at the moment.</param>
        /// <returns></returns>
        protected override Func<IEnumerable<PayeeWrapper>, IEnumerable<PayeeWrapper>> Filter(PayeeFilterTypes filter, object tag = null)
        {
            // All the status-group filters share one predicate, membership in
            // PayeesSummary.StatusFilters for that filter. GovernmentPayees filters on creditor
            // type instead, and any other value returns the list unchanged.
            switch (filter)
            {

                case PayeeFilterTypes.RequiresSubmission:
                case PayeeFilterTypes.RequiresApproval:
                case PayeeFilterTypes.Pending:
                case PayeeFilterTypes.Approved:
                case PayeeFilterTypes.Queried:
                case PayeeFilterTypes.Rejected:
                case PayeeFilterTypes.UnableToProcess:

                    return (list) => list.Where(i => PayeesSummary.StatusFilters[filter].Contains(i.Status));

                case PayeeFilterTypes.GovernmentPayees:
                    return (list) =>
                    {
                        return list.Where(i => i.CreditorType == CreditorType.CollectorOfTaxes);
                    };

                default:
                    return (list) =>
                    {
                        return list;
                    };

            }
        }

        protected override string[] GetSearchTerms()
        {
            // The names of the wrapper properties that are handed to the base class for search
            // matching.
            var array = new string[]
            {
                this.GetTypePropertyName((p) => p.Name),
                this.GetTypePropertyName((p) => p.EmployeeReference),
                this.GetTypePropertyName((p) => p.NiNumber),
                this.GetTypePropertyName((p) => p.StatusDescription),
                this.GetTypePropertyName((p) => p.SortCode),
                this.GetTypePropertyName((p) => p.AccountNumber),
                this.GetTypePropertyName((p) => p.BICIBAN)
            };

            return array;
        }

        private int _selectedForApprovalCount;
        public int SelectedForApprovalCount
        {
            get
            {
                return _selectedForApprovalCount;
            }
            set
            {
                // The description is re-raised only when Set reports that the value actually
                // changed.
                if (Set(() => this.SelectedForApprovalCount, ref _selectedForApprovalCount, value))
                {
                    RaisePropertyChanged(() => this.SelectedForApprovalCountDescription);
                }
            }
        }

        public string SelectedForApprovalCountDescription
        {
            get
            {
                // Only a count of exactly one uses the singular caption; 0 and 2 or more use the
                // plural one.
                if (_selectedForApprovalCount == 1)
                    return string.Format(ResourceHelper.GetString("CountOfPayeesToSubmitCaptionSingular"), _selectedForApprovalCount);
                else
                    return string.Format(ResourceHelper.GetString("CountOfPayeesToSubmitCaptionMultiple"), _selectedForApprovalCount);
            }
        }

        public string SelectedCountDescription
        {
            get
            {
                // Same singular and plural choice as above, applied to the total number of
                // selected items.
                if (this.SelectedItemCount == 1)
                    return string.Format(ResourceHelper.GetString("CountOfPayeesSelectedCaptionSingular"), this.SelectedItemCount);
                else
                    return string.Format(ResourceHelper.GetString("CountOfPayeesSelectedCaptionMultiple"), this.SelectedItemCount);
            }
        }

        private void RefreshSelectedForApproval()
        {
            // Counts the selected payees in the RequiresSubmission group, which are exactly the
            // ones a submit would send. For example, five selected with two needing submission
            // gives 2.
            this.SelectedForApprovalCount = this.SelectedItems.Where(i => PayeesSummary.StatusFilters[PayeeFilterTypes.RequiresSubmission].Contains(i.Status)).Count();
        }

        /// <summary>
        /// OnSelectedItemsChanged - method called when the underlying SelectedItems collection is updated
        /// </summary>
        protected override void OnSelectedItemsChanged()
        {
            // Runs on every selection change, keeping both the approval count and the selection
            // caption current.
            this.RefreshSelectedForApproval();

            RaisePropertyChanged(() => this.SelectedCountDescription);
        }


        /// <summary>
        /// Asks for confirmation only if a selected payee has changes, then asks the view to close;
        /// the close callback ignores its result.
        /// </summary>
        protected override void OnCancel()
        {
            // Show WarningMessage is appropriate...
            this.ConfirmCancelIfDirty(() =>
            {
                // Call the ViewModels Action to fire an event that will cause the View to close...
                this.RequestCloseAction((r) =>
                {
                });
            });
        }


        /// <summary>
        /// Becomes true once the user answers Yes in the cancel prompt; after that, closing skips
        /// the prompt.
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// If the user answers No, closingAction is never called. The only value ever passed to it
        /// is true.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            if (!_cancelled)
            {
                    this.ConfirmCancelIfDirty(() =>
                    {                        
                        closingAction(true);
                    });
            }
            else
                closingAction(true);
        }

        private int _tag;
        public string Header
        {
            get { return ResourceHelper.GetString("PayeesTabHeader"); }
        }
        /// <summary>
        /// Raises property change through Set, so bindings see the decrements made by alert
        /// suppression.
        /// </summary>
        public int Tag
        {
            get { return _tag; }
            set { Set(() => this.Tag, ref _tag, value); ; }
        }

        protected override string ReportName { get { return "payees.report"; } }
        public int WebHelpId
        {
            get { return ResourceHelper.GetInt32("WebHelp.Payments.PayeesTab"); }
        }

        /// <summary>
        /// Don't show the BICI/BAN column unless there is at least one Payee
        /// configured with BICIBAN in the whole list
        /// </summary>
        public bool ShowBICIBAN
        {
            get
            {
                // BICIBAN.Count() counts characters, so any payee with a non-empty BICIBAN shows
                // the column.
                return this.AllItems == null ? false : this.AllItems.Where(i => i.BICIBAN.Count() > 0).Count() > 0;
            }            
        }

        /// <summary>
        /// Only show the account priority if there is more than one Payee
        /// and at least one Payee that has more than one BankAccount
        /// </summary>
        public bool ShowAccountPriority
        {
            get
            {
                // The test is whether some payee has two or more bank accounts; the number of
                // payees is not checked, so a single payee with two accounts is enough.
                return this.AllItems == null ? false : this.AllItems.Where(i => i.DTO.BankAccounts.Count() > 1).Count() > 0;
            }
        }

        /// <summary>
        /// GetFriendlyErrorMessageForException
        /// </summary>
        /// <param name="ex">ex</param>
        /// <returns></returns>
        private string GetFriendlyErrorMessageForException(Exception ex)
        {
            // The exception's own message is shown without translation.
            return ex.Message;
        }

        /// <summary>
        /// ShowValidationMessage
        /// </summary>
        /// <param name="result">result</param>
        private void ShowValidationMessage(SDK.API.Interfaces.IResult<ICollection<PayeeDTO>> result)
        {
            // Builds one line per validation entry, each prefixed with "-> ", for the body of the
            // error dialog.
            StringBuilder sb = new StringBuilder();
            foreach (var res in result.Validation)
            {
                sb.AppendLine("-> " + res.Description);
            }

            this._dialogService.ShowMessage(
                View,
                new MessageArgs(MessageTypeEnum.Error,
                                "There was a problem with some validation or something",
                                sb.ToString(),
                                MessageBoxButton.OK)
                );
        }

        private void ConfirmCancelIfDirty(Action onConfirmedAction)
        {
            // Only selected payees are checked for changes; edits on unselected payees don't
            // trigger the prompt.
            if (this.SelectedItems.Any(i => i.HasChanged))
            {
                _dialogService.ShowMessage(
                    View,
                    new QuestionMessageArgs(
                        "Payroll Payments Module",
                        "Are you sure you want to cancel?  All your changes will be lost.",
                        (ma) =>
                        {
                            // Records the answer; No leaves _cancelled false and skips the action.
                            _cancelled = (ma.Result == MessageResultEnum.Yes);
                            if(_cancelled)
                                onConfirmedAction();

                        },
                        MessageBoxButton.YesNo
                    )
                );
            }
            else
            {
                // With no changed selected payees, the action runs immediately without a prompt.
                onConfirmedAction();
            }
        }
    }
}
