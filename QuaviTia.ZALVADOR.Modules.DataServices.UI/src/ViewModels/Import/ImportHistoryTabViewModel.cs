namespace DataServices.UI.ViewModels.Import
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.Validation;
    using GalaSoft.MvvmLight.Command;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Interfaces.Providers;
    using UK.Payroll.Common.Theme;
    using SDK.API.Interfaces;
    using System.Collections.ObjectModel;
    using Common.UI.Reporting;
    using Druid.MVVM.WPF.Wrappers;
    using System.Windows.Input;
    using DataServices.UI.Messaging;
    using DataServices.UI.Wrappers;
    using Druid.MVVM.WPF.ViewModel;
    using DataServices.UI.Helpers;

    /// <summary>
    /// ViewModel for the import history tab.
    /// </summary>
    public class ImportHistoryTabViewModel : DataServicesViewModelBase
    {
        private readonly IDialogService _dialogService;

        private readonly IReportHelperService _reportingService;

        private readonly IAppServiceProviders _pdxService;

        private bool _isFiltered;

        /// <summary>
        /// The filter dates command.
        /// </summary>
        private ICommand _filterDatesCommand;

        /// <summary>
        /// The clear dates command.
        /// </summary>
        private ICommand _clearDatesCommand;

        /// <summary>
        /// The historical imports
        /// </summary>
        private ObservableCollection<HistoricalImportWrapper> _historicalImports;

        /// <summary>
        /// The full list of historical imports
        /// </summary>
        private ObservableCollection<HistoricalImportWrapper> _allHistoricalImports;

        /// <summary>
        /// The date from.
        /// </summary>
        private DateTime? _dateFrom;

        /// <summary>
        /// The date to.
        /// </summary>
        private DateTime? _dateTo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportHistoryTabViewModel" /> class.
        /// </summary>
        /// <param name="ns">The <see cref="INavigationService" /></param>
        /// <param name="ds">The <see cref="IDialogService" /></param>
        /// <param name="rhs">The <see cref="IReportHelperService" /></param>
        /// <param name="ps">The <see cref="IAppServiceProviders" /></param>
        public ImportHistoryTabViewModel(
            INavigationService ns,
            IDialogService ds,
            IReportHelperService rhs,
            IAppServiceProviders ps)
            : base(ns)
        {
            this._reportingService = rhs;
            this._dialogService = ds;
            this._pdxService = ps;
            // Reloads whenever a DataRefreshed message arrives; other message ids are ignored
            // here.
            this.MessengerInstance.Register<ImportRefreshDataMessage>(this, true, this.HandleRefreshDataMessages);
        }

        /// <summary>
        /// Determine whether a given property is valid
        /// </summary>
        /// <param name="propertyName">The name of the property to check</param>
        /// <returns>Blank string when valid, otherwise the validation error</returns>
        public override string IsPropertyValid(string propertyName)
        {
            var message = string.Empty;

            // The date range error is only reported once the screen is initialised, so a freshly
            // opened tab with empty dates shows no error.
            if (propertyName == "DateTo" && !this.IsDateValid && this.IsInitialised)
            {
                return ResourceHelper.GetString("InvalidDateRange");
            }

            return message;
        }

        /// <summary>
        /// Gets the header for the tab.
        /// </summary>
        public string Header => ResourceHelper.GetString("ImportHistoryTabHeader");

        /// <summary>
        /// Gets a value indicating whether [hide tab].
        /// </summary>
        public bool HideTab => this.AllHistoricalImports != null && !this.AllHistoricalImports.Any();
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is valid when both dates are empty or DateTo
        /// &gt;= DateFrom. With only one date set, the lifted comparison is false, so a range with
        /// a start and no end is invalid.
        /// </summary>
        private bool IsDateValid => !this.DateTo.HasValue && !this.DateFrom.HasValue || this.DateTo >= this.DateFrom;

        /// <summary>
        /// Filtering needs both ends of the range, unlike IsDateValid, which also accepts two empty
        /// dates.
        /// </summary>
        public bool CanEnableFilter => DateTo.HasValue && DateFrom.HasValue && IsDateValid;

        /// <summary>
        /// Gets or sets a value indicating whether the imports are filtered.
        /// </summary>
        public bool IsFiltered
        {
            get
            {
                return this._isFiltered;
            }

            set
            {
                if (this.Set(() => this.IsFiltered, ref this._isFiltered, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether show save.
        /// </summary>
        public bool ShowSave => false;

        /// <summary>
        /// Gets FilterDatesCommand
        /// </summary>
        public ICommand FilterDatesCommand
        {
            get
            {
                return this._filterDatesCommand ?? (this._filterDatesCommand = new RelayCommand(this.FilterDates));
            }
        }

        /// <summary>
        /// Gets ClearDatesCommand
        /// </summary>
        public ICommand ClearDatesCommand
        {
            get
            {
                return this._clearDatesCommand ?? (this._clearDatesCommand = new RelayCommand(this.ClearDates));
            }
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        public int Tag => this.AllHistoricalImports == null ? 0 : this.AllHistoricalImports.Count();

        /// <summary>
        /// Gets or sets the previous historical import wrappers.
        /// </summary>
        public ObservableCollection<HistoricalImportWrapper> HistoricalImports
        {
            get
            {
                return this._historicalImports;
            }

            set
            {
                this.Set(() => this.HistoricalImports, ref this._historicalImports, value);
            }
        }

        /// <summary>
        /// Gets or sets all historical import wrappers.
        /// </summary>
        public ObservableCollection<HistoricalImportWrapper> AllHistoricalImports
        {
            get
            {
                return this._allHistoricalImports;
            }

            set
            {
                this.Set(() => this.AllHistoricalImports, ref this._allHistoricalImports, value);
            }
        }

        /// <summary>
        /// Gets or sets the date from.
        /// </summary>
        public DateTime? DateFrom
        {
            get
            {
                return this._dateFrom;
            }

            set
            {
                if (this.Set(() => this.DateFrom, ref this._dateFrom, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        /// <summary>
        /// Gets or sets DateTo
        /// </summary>
        [MethodValidation]
        public DateTime? DateTo
        {
            get
            {
                return this._dateTo;
            }

            set
            {
                if (this.Set(() => this.DateTo, ref this._dateTo, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        /// <summary>
        /// Gets the HelpId
        /// </summary>
        public override int HelpId 
        {
            get { return HelpIds.ImportHistoryTab; }
        }

        /// <summary>
        /// Gets the message to display if there are not any Import History.
        /// </summary>
        public string NoInformation
        {
            get
            {
                return "You have no historical imports to display.";
            }
        }

        /// <summary>
        /// Filter the dates.
        /// </summary>
        private void FilterDates()
        {
            this.FilterImports();

            // Set after filtering, so IsFiltered only turns true once HistoricalImports holds the
            // filtered list.
            this.IsFiltered = true;
        }

        /// <summary>
        /// Clear the dates.
        /// </summary>
        private void ClearDates()
        {
            // Both dates are cleared before FilterImports runs, so it takes the unfiltered branch
            // and shows every import.
            this.DateFrom = null;

            this.DateTo = null;

            this.FilterImports();

            this.IsFiltered = false;
        }

        /// <summary>
        /// Filters the imports.
        /// </summary>
        private void FilterImports()
        {
            // In the filtering branch below, a missing date makes its comparison false, so a
            // range with only one end matches no imports.
            if (!this.DateFrom.HasValue && !this.DateTo.HasValue)
            {
                // With no range, HistoricalImports is the same collection instance as
                // AllHistoricalImports, not a copy.
                this.HistoricalImports = this.AllHistoricalImports;

                return;
            }

            // DateFrom is compared as given, but DateTo is pushed to the last tick of that day. A
            // DateTo of midnight on day D gives an upper bound one tick before midnight of D+1, so
            // imports made at any time on D are included.
            var filteredList = this.AllHistoricalImports.Where(
                all => all.ImportDate >= this.DateFrom && all.ImportDate <= this.DateTo?.AddDays(1).AddTicks(-1));

            this.HistoricalImports = new ObservableCollection<HistoricalImportWrapper>(filteredList);
        }

        /// <summary>
        /// The handle refresh data messages.
        /// </summary>
        /// <param name="message">The message.</param>
        private void HandleRefreshDataMessages(ImportRefreshDataMessage message)
        {
            if (message.MessageId == RefreshDataMessageEnum.DataRefreshed)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Loads all the data.
        /// </summary>
        private void LoadData()
        {
            // Fetches every import history. Each entry is wrapped with the dialog and reporting
            // services and the current view.
            var historyResult = this._pdxService.PersistenceOperations.GetEmployeeImportHistories(CommandOperation.Read);

            if (historyResult.Validation.Succeeded)
            {
                this.AllHistoricalImports = 
                    new ObservableCollection<HistoricalImportWrapper>(
                        WrapperFactory.WrapObjects(historyResult.Data, 
                        dto => new HistoricalImportWrapper(dto, this._dialogService, this._reportingService, this.View)));

                // The current date range is reapplied to the reloaded list, so an active filter
                // survives a refresh.
                this.FilterImports();

                this.EnableValidation(false);

                // refresh properties
                this.RaisePropertyChanged(() => Tag);

                // HideTab is only true once a load has returned an empty list. Before the first
                // load the list is null and the tab stays visible.
                this.RaisePropertyChanged(() => HideTab);
            }
            else
            {
                // Only the description of the last validation entry is shown to the user.
                this._dialogService.ShowMessage(
                    View,
                    new MessageArgs(MessageTypeEnum.Exclamation,
                    ResourceHelper.GetString("ModuleName"),
                    string.Format("There was an error getting your import histories. {0}", historyResult.Validation.Last().Description)));
            }
        }
    }
}
