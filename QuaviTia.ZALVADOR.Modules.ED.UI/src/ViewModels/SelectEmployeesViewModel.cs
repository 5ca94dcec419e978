namespace ED.UI.ViewModels
{
    using Common.UI;
    using Common.UI.Helpers;
    using Common.UI.ViewModel;
    using Common.Workflow.WorkflowModel;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using Druid.MVVM.WPF.Wrappers;
    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Interfaces.DTOs;
    using SDK.API.Interfaces.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using UK.Payroll.Common.Theme;
    using Wrappers;
    using System.Linq.Expressions;
    using Ninject.Infrastructure.Language;

    /// <summary>
    /// View model for the select employees stage.
    /// </summary>
    /// <seealso cref="Common.UI.ViewModel.SingleGridViewModel{ED.UI.Wrappers.UploadHistoricalEmployeeWrapper, ExportDocuments.AppServices.Interfaces.DTOs.HistoricalPayslipsEmployeeDTO, ED.UI.HistoricalEmployeesFilterEnum}" />
    public class SelectEmployeesViewModel :
        SingleGridViewModel<UploadHistoricalEmployeeWrapper, HistoricalPayslipsEmployeeDTO, HistoricalEmployeesFilterEnum>,
        IStageViewModelBase
    {
        /// <summary>
        /// The screen args.
        /// </summary>
        StageViewModelArgs _args;

        /// <summary>
        /// The payslips service.
        /// </summary>
        private readonly IExportDocumentsAppService _payslipsService;

        /// <summary>
        /// The dialog service.
        /// </summary>
        private readonly IDialogService _dialogService;

        /// <summary>
        /// The _can show finish.
        /// </summary>
        private bool _canShowFinish;

        /// <summary>
        /// The _include on hold.
        /// </summary>
        private bool _includeOnHold;

        /// <summary>
        /// The _include current leavers.
        /// </summary>
        private bool _includeCurrentLeavers;

        /// <summary>
        /// The _include historical leavers.
        /// </summary>
        private bool _includeHistoricalLeavers;

        /// <summary>
        /// The _number of employees selected.
        /// </summary>
        private int _numberOfEmployeesSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectEmployeesViewModel" /> class.
        /// </summary>
        /// <param name="ns">The navigation service to use.</param>
        /// <param name="ps">The payslips service.</param>
        /// <param name="ds">The dialog service.</param>
        public SelectEmployeesViewModel(
            INavigationService ns,
            IExportDocumentsAppService ps,
            IDialogService ds)
            : base(ns, false)
        {
            this._payslipsService = ps;
            this._dialogService = ds;
        }

        #region Methods

        /// <summary>
        /// Initializes the specified view.
        /// </summary>
        /// <typeparam name="A">The type of the arguments.</typeparam>
        /// <param name="view">The view.</param>
        /// <param name="args">The arguments.</param>
        public override void Initialise<A>(IView view, A args)
        {
            // Keep the args before the base call, since the base may load data there and LoadData
            // and the load function read _args; if the args are not StageViewModelArgs, _args
            // stays null and every load returns an empty list.
            this._args = args as StageViewModelArgs;

            base.Initialise(view, args);
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="refresh">if set to <c>true</c> [refresh].</param>
        protected override void LoadData(bool refresh = false)
        {
            // With no args, the caller's refresh value is passed through unchanged.
            if (this._args != null)
            {
                // The refresh argument is ignored when args exist: the shared ReloadData flag
                // alone decides whether to reload, so a caller asking for a refresh gets the
                // cached list while ReloadData is false.
                refresh = this._args.ReloadData;

                if (refresh)
                {
                    // Clear the shared employee list so no other stage sees the old date range's
                    // employees while the reload is running.
                    this._args.Employees = null;
                }
            }

            base.LoadData(refresh);
        }

        /// <summary>
        /// Initializes the data load function.
        /// </summary>
        /// <returns>Returns the data load function.</returns>
        protected override Func<DataServiceResult<IEnumerable<UploadHistoricalEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            // Return a function to load the data from the service
            // ReSharper disable once ConvertClosureToMethodGroup
            return () =>
            {
                if (this._args != null)
                {
                    // IsBusy is cleared only in the loaded action, so it stays set if the loaded
                    // action never runs.
                    this.IsBusy = true;

                    // Leavers are always requested here; which ones are shown is decided later by
                    // the IncludeCurrentLeavers and IncludeHistoricalLeavers filters, so toggling
                    // those never needs a reload.
                    var response = this._payslipsService.HistoricalOperations.HistoricalPayslipsEmployees(
                        new HistoricalPayslipsQuery
                                        {
                                            Start = this._args.FromDate,
                                            End = this._args.ToDate,
                                            IncludeLeavers = true
                                        });

                    // A failed validation falls through to an empty list with null validation, so
                    // the loaded action shows the empty-range message, not the service's error
                    // text.
                    if (response.Validation.Succeeded)
                    {
                        var employees = WrapperFactory.WrapObjects<UploadHistoricalEmployeeWrapper, HistoricalPayslipsEmployeeDTO>(
                            response.Data.Employees);

                        return new DataServiceResult<IEnumerable<UploadHistoricalEmployeeWrapper>>(null, employees);
                    }
                }

                // Also reached when _args is null, so the grid always gets a list and never null.
                return new DataServiceResult<IEnumerable<UploadHistoricalEmployeeWrapper>>(
                        null,
                        new List<UploadHistoricalEmployeeWrapper>());
            };
        }

        /// <summary>
        /// Initializes the data loaded action.
        /// </summary>
        /// <returns>Returns the data loaded action.</returns>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<UploadHistoricalEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            // ReSharper disable once ConvertClosureToMethodGroup
            return r =>
            {
                // Null results or data become an empty collection, so the shared Employees list is
                // never null after a load.
                this._args.Employees = (r.Result != null) && (r.Result.Data != null)
                                           ? new ObservableCollection<UploadHistoricalEmployeeWrapper>(r.Result.Data)
                                           : new ObservableCollection<UploadHistoricalEmployeeWrapper>();

                // AllItems is a separate collection from _args.Employees, so adding or removing
                // grid items does not change the shared list, though the wrapper objects are the
                // same instances.
                this.AllItems = new ObservableCollection<UploadHistoricalEmployeeWrapper>(this._args.Employees);

                if (this._args.ReloadData)
                {
                    // Selections are kept on the wrappers, so on a reload every employee starts
                    // unselected; without a reload, earlier selections made on the shared wrappers
                    // remain.
                    this.AllItems.ToList().ForEach(e => e.IsSelected = false);
                }

                this.IsBusy = false;

                // Error details win over the empty check; if no validation entry is present the
                // generic message is shown.
                if (r.Result != null && r.Result.Validation != null && !r.Result.Validation.Succeeded)
                {
                    // Processing is stopped before the dialog so the wizard does not stay in a
                    // working state behind the modal message.
                    this.IsProcessing = false;

                    var errorString = "An unknown error occurred.";
                    var firstErrorResult = r.Result.Validation.FirstOrDefault();
                    if (firstErrorResult != null)
                    {
                                errorString = firstErrorResult.Description;
                    }

                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, "Error", errorString, System.Windows.MessageBoxButton.OK));
                }
                else if (r.Result == null || r.Result.Data == null || !r.Result.Data.Any())
                {
                    this.IsProcessing = false;
                    // The text depends on the CakeHR licence, matching
                    // InfoMissingEmployeeDescription.
                    var noEmployeesDescriptionString = ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRNoHistoricalPayslipsinDateRangeError") : ResourceHelper.GetString("NoHistoricalPayslipsinDateRangeError");
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Information, "No Employees to show", noEmployeesDescriptionString, System.Windows.MessageBoxButton.OK));
                }
            };
        }

        /// <summary>
        /// Filters an filter type
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tag">The tag.</param>
        /// <returns>
        /// returns a filter function
        /// </returns>
        protected override Func<IEnumerable<UploadHistoricalEmployeeWrapper>, IEnumerable<UploadHistoricalEmployeeWrapper>> Filter(HistoricalEmployeesFilterEnum filter, object tag = null)
        {
            // Every pay-frequency filter ignores the list it is given and starts again from
            // AllItems through FilterAdditionalOptions, so the on-hold and leaver options always
            // apply first; only an unknown enum value passes the input list through unfiltered.
            switch (filter)
            {
                case HistoricalEmployeesFilterEnum.All:
                    return l => this.FilterAdditionalOptions();
                case HistoricalEmployeesFilterEnum.Monthly:
                    return l => this.FilterAdditionalOptions().Where(e => e.PaymentPeriod == EmployeePaymentPeriod.Monthly);
                case HistoricalEmployeesFilterEnum.Weekly:
                    return l => this.FilterAdditionalOptions().Where(e => e.PaymentPeriod == EmployeePaymentPeriod.Weekly);
                case HistoricalEmployeesFilterEnum.FourWeekly:
                    return l => this.FilterAdditionalOptions().Where(e => e.PaymentPeriod == EmployeePaymentPeriod.FourWeekly);
                case HistoricalEmployeesFilterEnum.Fortnightly:
                    return l => this.FilterAdditionalOptions().Where(e => e.PaymentPeriod == EmployeePaymentPeriod.Fortnightly);
                default:
                    return l => l;
            }
        }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <returns>
        /// Returns a collection of search terms
        /// </returns>
        protected override string[] GetSearchTerms()
        {
            // Names are taken from lambdas so a renamed wrapper property breaks the build instead
            // of silently dropping from search.
            return new[]
                       {
                           this.GetTypePropertyName(x => x.FullName),
                           this.GetTypePropertyName(x => x.WorkNumber),
                           this.GetTypePropertyName(x => x.Reference),
                           this.GetTypePropertyName(x => x.PaymentPeriod),
                           this.GetTypePropertyName(x => x.Department),
                           this.GetTypePropertyName(x => x.CostCentre)
                       };
        }

        /// <summary>
        /// Handles property changes of an item
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ItemPropertyChanged(UploadHistoricalEmployeeWrapper item, string propertyName)
        {
            // The count covers AllItems, including employees hidden by the current filter, while
            // IsValid looks only at FilteredItems; for example with 3 selected and 2 of them
            // filtered out, the count reads 3 and IsValid still holds through the one visible.
            if (propertyName == "IsSelected")
            {
                this.NumberOfEmployeesSelected = this.AllItemSelectedCount;
            }

            base.ItemPropertyChanged(item, propertyName);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        public override bool IsValid => this.AreAnyEmployeesSelected;

        /// <summary>
        /// Gets or sets a value indicating whether [include on hold].
        /// </summary>
        public bool IncludeOnHold
        {
            get { return this._includeOnHold; }
            set
            {
                // Set returns false when the value is unchanged, so the filter is rebuilt only on
                // a real change.
                if (this.Set(() => this.IncludeOnHold, ref this._includeOnHold, value))
                {
                    this.ChangeSelectedFilterForAdditionalOptions("IncludeOnHold");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [include current leavers].
        /// </summary>
        public bool IncludeCurrentLeavers
        {
            get { return this._includeCurrentLeavers; }
            set
            {
                if (this.Set(() => this.IncludeCurrentLeavers, ref this._includeCurrentLeavers, value))
                {
                    this.ChangeSelectedFilterForAdditionalOptions("IncludeCurrentLeavers");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [include historical leavers].
        /// </summary>
        public bool IncludeHistoricalLeavers
        {
            get { return this._includeHistoricalLeavers; }
            set
            {
                if (this.Set(() => this.IncludeHistoricalLeavers, ref this._includeHistoricalLeavers, value))
                {
                    this.ChangeSelectedFilterForAdditionalOptions("IncludeHistoricalLeavers");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [are any employees selected].
        /// </summary>
        public bool AreAnyEmployeesSelected
        {
            get { return this.FilteredItems.Any(e => e.IsSelected); }
        }

        /// <summary>
        /// Gets the info missing employee description.
        /// </summary>
        /// <value>
        /// The info missing employee description.
        /// </value>
        public string InfoMissingEmployeeDescription
        {
            get
            {
                return !ProductIdentifier.Instance.CakeHRLicensed ?
                    ResourceHelper.GetString("InfoMissingEmployeeDescription") :
                    ResourceHelper.GetString("InfoMissingCakeHREmployeeDescription");
            }
        }

        /// <summary>
        /// Gets the all item selected count.
        /// </summary>
        /// <value>
        /// The count of all items selected.
        /// </value>
        private int AllItemSelectedCount => this.AllItems.Count(e => e.IsSelected);

        /// <summary>
        /// Gets or sets the number of employees selected.
        /// </summary>
        /// <value>
        /// The number of employees selected.
        /// </value>
        public int NumberOfEmployeesSelected
        {
            get
            {
                return this._numberOfEmployeesSelected;
            }
            set
            {
                this.Set(() => this.NumberOfEmployeesSelected, ref this._numberOfEmployeesSelected, value);
            }
        }

        /// <summary>
        /// Gets the total number of employees.
        /// </summary>
        /// <value>
        /// The total number of employees.
        /// </value>
        public int TotalNumberOfEmployees
        {
            // Zero until the first load has set AllItems.
            get { return this.AllItems == null ? 0 : this.AllItems.Count; }
        }

        /// <summary>
        /// The _can move next flag.
        /// </summary>
        private bool _canMoveNext = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can move next.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can move next; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanMoveNext
        {
            get { return this._canMoveNext; }
            set { this.Set(() => this.CanMoveNext, ref this._canMoveNext, value); }
        }

        /// <summary>
        /// The _can show next flag.
        /// </summary>
        private bool _canShowNext = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show next.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can show next; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowNext
        {
            get { return this._canShowNext; }
            set { this.Set(() => this.CanShowNext, ref this._canShowNext, value); }
        }

        /// <summary>
        /// The _can move back flag.
        /// </summary>
        private bool _canMoveBack = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can move back.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can move back; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanMoveBack
        {
            get { return this._canMoveBack; }
            set { this.Set(() => this.CanMoveBack, ref this._canMoveBack, value); }
        }

        /// <summary>
        /// The _can show back flag.
        /// </summary>
        private bool _canShowBack = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show back.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can show back; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowBack
        {
            get { return this._canShowBack; }
            set { this.Set(() => this.CanShowBack, ref this._canShowBack, value); }
        }

        /// <summary>
        /// The _can show close flag.
        /// </summary>
        private bool _canShowClose = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show close.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can show close; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowClose
        {
            get { return this._canShowClose; }
            set { this.Set(() => this.CanShowClose, ref this._canShowClose, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show finish.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can show finish; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowFinish
        {
            get { return this._canShowFinish; }
            set { this.Set(() => this.CanShowFinish, ref this._canShowFinish, value); }
        }

        /// <summary>
        /// Gets a value indicating whether [show breadcrumbs].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show breadcrumbs]; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShowBreadCrumbs => true;

        #endregion

        #region Private methods

        /// <summary>
        /// Filters the additional options.
        /// </summary>
        /// <returns>
        /// Returns additional filtered items.
        /// </returns>
        private IEnumerable<UploadHistoricalEmployeeWrapper> FilterAdditionalOptions()
        {
            // The three options remove rows only when turned off; with all three on, every loaded
            // employee passes, and an employee flagged in two categories is removed if either
            // option is off.
            var results = this.AllItems.ToEnumerable();

            if (!this.IncludeOnHold)
            {
                results = results.Where(e => !e.IsOnHold);
            }

            if (!this.IncludeCurrentLeavers)
            {
                results = results.Where(e => !e.IsCurrentYearLeaver);
            }

            if (!this.IncludeHistoricalLeavers)
            {
                results = results.Where(e => !e.IsHistoricalLeaver);
            }

            // Materialised so the result does not re-run the filters whenever the grid enumerates
            // it.
            return results.ToList();
        }

        /// <summary>
        /// Changes the selected filter for additional options.
        /// </summary>
        /// <param name="name">The name.</param>
        private void ChangeSelectedFilterForAdditionalOptions(string name)
        {
            // A new FilterDTO, with the same filter function and a new name, is assigned so the
            // base sees a changed SelectedFilter and re-applies it with the new options; this
            // throws if no filter is selected yet.
            this.SelectedFilter = new FilterDTO<UploadHistoricalEmployeeWrapper>
                                      {
                                          Name = name,
                                          Filter = this.SelectedFilter.Filter
                                      };

            // Titles are refreshed because any count shown in them depends on the options just
            // changed.
            foreach (var f in this.Filters)
            {
                f.UpdateTitle();
            }
        }
        #endregion
    }
}
