/*
 * Shows approved employees' payment summaries in a grid and creates payments for the rows the user
 * keeps selected. Initialise loads the records for the employee ids passed as navigation arguments
 * and splits off negative amounts into a separate list. It then selects every remaining row.
 * OnSave sends the selected DTOs to AddPayments and reports how many payments were created, along
 * with the employees skipped for negative net pay. If nothing is selected, it asks whether to
 * finish. Closing before a save has started asks for confirmation.
 */
namespace SPS.UI.ViewModels
{
    using Common.UI.Helpers;
    using Common.UI.ViewModel;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using GalaSoft.MvvmLight.Ioc;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SPS.UI.Helpers;
    using SPS.UI.Wrappers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using UK.Payroll.Common.Theme;

    public class CreateTransactionViewModel : SingleGridViewModel<UpdateRecordSummaryWrapper, UpdateRecordSummaryDTO, TransactionFilterTypes>
    {
        private readonly IAppServicePayments _paymentService = null;
        private readonly IDialogService _ds = null;
        /// <summary>
        /// Employee ids from the navigation arguments; null is passed on to the service when there
        /// are no arguments.
        /// </summary>
        private List<int> _selectedEmployees;
        /// <summary>
        /// Negative-amount records are kept out of the grid and only listed in the success message.
        /// </summary>
        private List<UpdateRecordSummaryWrapper> _negativePayments;
        /// <summary>
        /// Set at the start of OnSave and never reset, so after any save attempt OnClosing no
        /// longer asks for confirmation.
        /// </summary>
        private bool _isSaving;

        [PreferredConstructor]
        public CreateTransactionViewModel(INavigationService ns, IAppServicePayments paymentService, IDialogService ds) : base(ns, false)
        {
            this._paymentService = paymentService;
            this._ds = ds;

            // Created here so Load can add rows directly to it.
            this.AllItems = new System.Collections.ObjectModel.ObservableCollection<UpdateRecordSummaryWrapper>();
            this._negativePayments = new List<UpdateRecordSummaryWrapper>();
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            this.Load();
            // Runs after Load so that the selection covers the rows that were just added.
            this.SelectAllItems();
        }

        private void SelectAllItems()
        {
            // All is used only for its side effect: the assignment evaluates to true, so every
            // filtered item is visited and marked selected.
            this.FilteredItems.All(i => i.IsSelected = true);
        }

        private void Load()
        {
            // Non-null arguments must be a List<int>; any other type makes the cast throw.
            this._selectedEmployees = this._arguments == null ? null : (List<int>)this._arguments;
            var result = this._paymentService.PayeeOperations.ApprovedEmployees(this._selectedEmployees);

            // When the check fails, no rows are added and both the grid and the negative list stay
            // as they were.
            if (this.CheckDataResult(result))
            {
                foreach (var item in result.Data)
                {
                    // Check for employees with negative net pay.
                    if (item.Amount < 0)
                    {
                        this._negativePayments.Add(new UpdateRecordSummaryWrapper(item));
                    }
                    else
                    {
                        this.AllItems.Add(new UpdateRecordSummaryWrapper(item));
                    }
                }
            }
        }

        protected override void OnSave()
        {
            this._isSaving = true;
            var records = this.SelectedItems.Select(s => s.DTO).ToList();

            if (records.Count() > 0)
            {
                string message = string.Empty;
                // The message is built only when AddPayments passes the data check.
                if (this.CheckDataResult(this._paymentService.PaymentOperations.AddPayments(CommandOperation.Execute, records)))
                {
                    message = string.Format("{0} payments were created. Be sure to go to the payments dashboard and submit them.", records.Count());

                    if (this._negativePayments.Count() > 0)
                    {
                        // For example, with 2 selected rows and one negative employee, the message
                        // starts "2 payments were created..." and ends with a line such as
                        // "Reference - Initials Surname".
                        message += "\n\nPayments were not created for the following employees as they have negative net pay:\n\n";

                        foreach (var item in this._negativePayments)
                        {
                            message += item.Reference + " - " + item.Initials + " " + item.Surname + "\n";
                        }
                    }

                    this.ShowSuccessMessage(message);
                }
            }
            else
            {
                // With no selection, Yes closes the view and No leaves it open.
                this._ds.ShowMessage(this.View, new QuestionMessageArgs(
                        "Sage 50 Payroll Payments Module",
                        "You have not chosen to create any transactions.  Are you sure you want to finish?",
                        i =>
                        {
                            if (i.Result == MessageResultEnum.Yes)
                            {
                                this.OnRequestClose(b => { });
                            }
                        }, MessageBoxButton.YesNo));
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;
            // canClose reflects only whether a message is showing, and it is used only in the
            // saving branch.
            canClose = !this.IsShowingMessage();

            // Before a save has started, closing waits for the user: Yes closes, and No never
            // calls closingAction.
            if (!this._isSaving)
            {
                this._ds.ShowMessage(this.View,
                    new QuestionMessageArgs(
                    "Sage 50 Payroll Payments Module",
                    "You have not chosen to create any transactions.  Are you sure you want to close?",
                    i =>
                    {
                        if (i.Result == MessageResultEnum.Yes)
                        {
                            closingAction(true);
                        }
                    }, MessageBoxButton.YesNo));
            }
            else
            {
                closingAction(canClose);
            }
        }

        protected override Func<IEnumerable<UpdateRecordSummaryWrapper>, IEnumerable<UpdateRecordSummaryWrapper>> Filter(TransactionFilterTypes filter, object tag = null)
        {
            // Every filter type returns the rows unchanged.
            return l => l;
        }

        protected override IEnumerable<UpdateRecordSummaryWrapper> SearchItems(IEnumerable<UpdateRecordSummaryWrapper> list, string searchTerm)
        {
            // Searching returns the list unchanged, whatever the term.
            return list;
        }
    }
}
