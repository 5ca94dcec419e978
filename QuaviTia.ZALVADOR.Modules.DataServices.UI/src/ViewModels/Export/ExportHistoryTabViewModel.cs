/*
 * Shows the export history tab: past exports, cut down to the payroll IDs the current user can
 * see, with an optional date range. Refresh messages from the messenger drive loading. A
 * DataLoaded message with completed exports either starts a full load, or, before the view is
 * initialised, only recounts and leaves RequiresDataReload set so that OnInitialised loads later;
 * the other refresh messages only recount. Both loads fetch the history, pass it through
 * ApplyAccessFilter and set Tag to the number of exports that still have previews, which drives
 * HideTab. FilterExports then derives HistoricalExports from Exports using the From and To dates.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.Reporting;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
using Druid.MVVM.WPF.Validation;
using GalaSoft.MvvmLight.Messaging;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportHistoryTabViewModel : DataServicesViewModelBase
    {
        readonly IDialogService _dialogService;
        readonly IAppServiceProviders _pdxService;
        readonly IAppServiceAE _aeService;
        readonly SingleWindowNavigationService _localNavService;
        readonly IReportHelperService _reportService;
        readonly IViewModelLocator _vml;

        /// <summary>
        /// Connection taken from the last DataLoaded message and handed to every export wrapper
        /// built in LoadHistoryAsync.
        /// </summary>
        DriveInfoDTO _connection;
        /// <summary>
        /// Cached set of visible payroll IDs, filled on first use and kept for the view model's
        /// lifetime; lookups ignore case.
        /// </summary>
        HashSet<string> _accessiblePayrollIds;

        bool _requiresDataReload;
        int _tag;

        #region Initialise

        public ExportHistoryTabViewModel(
            INavigationService ns,
            IAppServiceProviders ps,
            IDialogService ds,
            IAppServiceAE ae,
            IViewProvider vp,
            IViewModelLocator vml,
            IViewLookupService vls,
            IReportHelperService rhs,
            IMessenger messenger)
            : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _localNavService = new SingleWindowNavigationService(View, vp, vml, vls);
            _reportService = rhs;
            _vml = vml;

            // Registered with derived messages too, so subclasses of ExportRefreshDataMessage also
            // reach the handler.
            messenger.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
        }

        public string Header
        {
            get { return ResourceHelper.GetString("ExportHistoryTabHeader"); }
        }

        public string Title
        {
            get { return String.Format(ResourceHelper.GetString("ExportHistoryTitle"), DateTime.Now.ToShortDateString()); }
        }

        public bool RequiresDataReload
        {
            get { return _requiresDataReload; }
            set { Set(() => RequiresDataReload, ref _requiresDataReload, value); }
        }

        public int Tag
        {
            get { return _tag; }
            set
            {
                // Tag holds the count of visible exports with previews; changing it also notifies
                // HideTab, which hides the tab when the count is zero.
                if (Set(() => Tag, ref _tag, value))
                {
                    RaisePropertyChanged(() => HideTab);
                }
            }
        }
        public bool HideTab
        {
            get { return Tag == 0; }
        }

        #endregion

        #region History Filters

        bool _isFiltered;

        /// <summary>
        /// Valid when both dates are empty, or when both are set and To is not before From; a
        /// single set date counts as invalid.
        /// </summary>
        private bool IsDateValid
        {
            get
            {
                if (DateTo != null || DateFrom != null)
                {
                    if (DateTo != null && DateFrom != null)
                    {
                        return DateTo >= DateFrom;
                    }
                    else
                        return false;
                }
                return true;
            }
        }

        public bool CanEnableFilter
        {
            // Unlike IsDateValid, this needs both dates, so the filter stays disabled while either
            // one is empty.
            get { return DateTo.HasValue && DateFrom.HasValue && IsDateValid; }
        }

        public bool IsFiltered
        {
            get { return _isFiltered; }
            set
            {
                if (Set(() => IsFiltered, ref _isFiltered, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        public bool ShowSave
        {
            get { return false; }
        }

        ICommand _filterDatesCommand;
        public ICommand FilterDatesCommand
        {
            get
            {
                if (_filterDatesCommand == null)
                {
                    _filterDatesCommand = new RelayCommand(FilterDates);
                }
                return _filterDatesCommand;
            }
        }

        ICommand _clearDatesCommand;
        public ICommand ClearDatesCommand
        {
            get
            {
                if (_clearDatesCommand == null)
                {
                    _clearDatesCommand = new RelayCommand(ClearDates);
                }
                return _clearDatesCommand;
            }
        }

        ObservableCollection<ExportStatusWrapper> _historicalExports;

        public ObservableCollection<ExportStatusWrapper> HistoricalExports
        {
            get { return _historicalExports; }
            set
            {
                Set(() => HistoricalExports, ref _historicalExports, value);
            }
        }

        ObservableCollection<ExportStatusWrapper> _exports;

        public ObservableCollection<ExportStatusWrapper> Exports
        {
            get { return _exports; }
            set
            {
                if (Set(() => Exports, ref _exports, value))
                {
                    HookPropertyChanged(Exports);
                }
            }
        }

        DateTime? _dateFrom;
        public DateTime? DateFrom
        {
            get { return _dateFrom; }
            set
            {
                if (Set(() => DateFrom, ref _dateFrom, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        DateTime? _dateTo;

        [MethodValidation]
        public DateTime? DateTo
        {
            get
            {
                return _dateTo;
            }
            set
            {
                if (value.HasValue)
                {
                    // A To date at midnight, as a date picker gives, is moved to the last tick of
                    // that day (23:59:59.9999999), so exports created on the To day still pass the
                    // filter; a value with any time part is kept as it is.
                    if (value.Value.TimeOfDay == TimeSpan.Zero)
                    {
                        value = value.Value.Add(TimeSpan.FromTicks(TimeSpan.TicksPerDay - 1));
                    }
                }

                if (Set(() => DateTo, ref _dateTo, value))
                {
                    this.RaisePropertyChanged(() => CanEnableFilter);
                }
            }
        }

        #endregion

        #region Concerns

        public override int HelpId
        {
            get { return HelpIds.ExportHistoryTab; }
        }

        public string NoInformation
        {
            get { return "You have no historical submissions to display."; }
        }
        #endregion


        #region Methods

        void FilterDates()
        {
            FilterExports();

            IsFiltered = true;
        }

        void ClearDates()
        {
            // With both dates cleared, FilterExports takes its no-dates branch and shows every
            // loaded export again.
            DateFrom = null;
            DateTo = null;

            FilterExports();

            IsFiltered = false;
        }

        void FilterExports()
        {
            if (Exports == null)
            {
                HistoricalExports = null;
                return;
            }

            // With no dates, HistoricalExports is the same collection instance as Exports, not a
            // copy.
            if (!DateFrom.HasValue && !DateTo.HasValue)
            {
                HistoricalExports = Exports;
                return;
            }
            // An export is kept when at least one of its previews was created within the range;
            // each bound is checked only if it is set, so a From-only range keeps everything
            // created on or after From.
            var x = Exports.Where(all => all.PreviewDatas.Any(pd => (!DateFrom.HasValue || pd.CreationDate >= DateFrom.Value) && (!DateTo.HasValue || pd.CreationDate <= DateTo.Value)));

            HistoricalExports = new ObservableCollection<ExportStatusWrapper>(x);
        }

        void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            // DataLoaded may start a full load; the other refresh kinds only recount visible
            // exports into Tag and leave Exports unchanged.
            switch (message.MessageId)
            {
                case RefreshDataMessageEnum.DataLoaded:
                    LoadData(message);
                    break;

                case RefreshDataMessageEnum.DataRefreshed:
                case RefreshDataMessageEnum.RequestReload:
                case RefreshDataMessageEnum.RequestRefresh:
                case RefreshDataMessageEnum.RequestFullRefresh:
                    CountFilteredHistoryAsync.Start();
                    break;
            }
        }

        protected override void OnInitialised(Druid.MVVM.WPF.Common.InitialisedEventArgs e)
        {
            // Picks up a load that LoadData put off because the view was not yet initialised, and
            // clears the flag so the load runs once.
            if (RequiresDataReload)
            {
                LoadHistoryAsync.Start();
                RequiresDataReload = false;
            }

            base.OnInitialised(e);
        }


        #endregion

        #region Async Properties

        internal AsyncProcessorBase CountFilteredHistoryAsync
        {
            get
            {
                // Each read of this property builds a new processor, and every caller here starts
                // the one it gets.
                return new AsyncProperty<IResult<ICollection<ExportStatusDTO>>>(
                    () =>
                    {
                        var result = _pdxService.ExportOperations.LoadHistoricalData(CommandOperation.Read);

                        var allowed = ApplyAccessFilter(result.Data);
                        // ApplyAccessFilter already drops exports with no remaining previews, so
                        // this count equals the number of exports it returned; the completion
                        // callback does nothing.
                        Tag = allowed.Count(es => es.PreviewDatas != null && es.PreviewDatas.Length > 0);

                        return result;
                    },
                    ca => { });
            }
        }

        internal AsyncProcessorBase LoadHistoryAsync
        {
            get
            {
                return new AsyncProperty<IResult<ICollection<ExportStatusDTO>>>(
                    () =>
                    {
                        IsBusy = true;

                        var result = _pdxService.ExportOperations.LoadHistoricalData(CommandOperation.Read);

                        var allowed = ApplyAccessFilter(result.Data);

                        // Every filtered DTO is wrapped collapsed, with the stored connection and
                        // the services each wrapper needs.
                        Exports = new ObservableCollection<ExportStatusWrapper>(
                            WrapperFactory.WrapObjects(allowed,
                            dto => new ExportStatusWrapper(dto, this, _pdxService, _localNavService, _connection, _aeService, _vml, _dialogService, _reportService) { IsExpanded = false }));

                        // Tag is recomputed from the new wrappers so that HideTab follows the
                        // loaded list; a null Exports gives zero.
                        Tag = Exports?.Count(e => e.PreviewWrappers.Any()) ?? 0;

                        return result;
                    },
                    ca =>
                    {
                        // The callback can fire while the processor is still running, so the busy
                        // flag, filtering and validation reset wait until it has left the
                        // Processing state.
                        if (!Equals(ca.State, AsyncProcessorState.Processing))
                        {
                            IsBusy = false;

                            FilterExports();

                            EnableValidation(false);
                        }
                    });
            }
        }

        string _processingMessage;
        public string ProcessingMessage
        {
            get
            {
                // Falls back to the loading text from resources while no message has been set.
                return string.IsNullOrEmpty(_processingMessage) ? ResourceHelper.GetString("LoadingHistoricalText") : _processingMessage;
            }
            set
            {
                Set(() => ProcessingMessage, ref _processingMessage, value);
            }
        }

        #endregion

        #region Helpers

        private void LoadData(ExportRefreshDataMessage message)
        {
            if (message.TotalCompletedExports > 0)
            {
                _connection = message.Connection;
                // A reload is needed when nothing is loaded yet or when the message's completed
                // count differs from Tag; for example, Tag 4 with a message total of 5 starts one,
                // while equal counts keep the current list.
                RequiresDataReload = Exports == null || !Equals(message.TotalCompletedExports, Tag);

                if (RequiresDataReload)
                {
                    // Before initialisation only Tag is refreshed; RequiresDataReload stays true,
                    // so OnInitialised does the full load later.
                    if (IsInitialised)
                    {
                        LoadHistoryAsync.Start();
                    }
                    else
                    {
                        CountFilteredHistoryAsync.Start();
                    }
                }
            }
            else
            {
                // With no completed exports the tab is emptied and no reload is left pending.
                Exports = null;
                Tag = 0;
                RequiresDataReload = false;
            }

            // Runs at once on whatever Exports holds now; a started full load filters again when
            // it completes.
            FilterExports();

            EnableValidation(false);
        }

        private void EnsureAccessiblePayrollIds()
        {
            // Only the first call queries the payroll service; later calls reuse the set even if
            // it came back empty.
            if (_accessiblePayrollIds != null) return;

            var ids = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            var result = _pdxService.PayrollOperations.GetEmployeesInfoForPDXSummaries(SDK.API.Interfaces.CommandOperation.Read, null);

            if (result != null && result.Validation.Succeeded && result.Data != null)
            {
                foreach (var emp in result.Data)
                {
                    if (!string.IsNullOrEmpty(emp.PayrollId))
                    {
                        ids.Add(emp.PayrollId);

                        // Both the full ID and its first PayrollIdLength characters are stored, so
                        // summaries carrying either form match: ID EMP0042 with length 3 adds
                        // EMP0042 and EMP. When the length is at least the ID's length, both are
                        // the same string and the set keeps one.
                        var truncated = emp.PayrollId.Length > emp.PayrollIdLength
                            ? emp.PayrollId.Substring(0, emp.PayrollIdLength)
                            : emp.PayrollId;
                        ids.Add(truncated);
                    }
                }
            }

            // A failed or empty result caches an empty set, and ApplyAccessFilter then returns no
            // exports.
            _accessiblePayrollIds = ids;
        }

        private ICollection<ExportStatusDTO> ApplyAccessFilter(ICollection<ExportStatusDTO> source)
        {
            EnsureAccessiblePayrollIds();

            // A null source or an empty ID set gives an empty list, never null.
            if (source == null || !_accessiblePayrollIds.Any())
            {
                return new List<ExportStatusDTO>();
            }

            var filteredExports = new List<ExportStatusDTO>();
            foreach (var export in source)
            {
                if (export.PreviewDatas == null || export.PreviewDatas.Length == 0)
                    continue;

                var filteredPreviews = new List<PreviewResultDTO>();
                foreach (var preview in export.PreviewDatas)
                {
                    if (preview.Summaries == null || preview.Summaries.Length == 0)
                        continue;

                    // Summaries without a payroll ID are always dropped.
                    var filteredSummaries = preview.Summaries
                        .Where(s => !string.IsNullOrEmpty(s.PayrollId) && _accessiblePayrollIds.Contains(s.PayrollId))
                        .ToArray();

                    if (filteredSummaries.Length > 0)
                    {
                        // The DTOs are changed in place: surviving previews keep only their
                        // matching summaries and each export keeps only its surviving previews, so
                        // the objects returned by the service call are altered too.
                        preview.Summaries = filteredSummaries;
                        filteredPreviews.Add(preview);
                    }
                }

                export.PreviewDatas = filteredPreviews.ToArray();
                // Exports left with no previews are dropped, so every export returned has at least
                // one preview.
                if (export.PreviewDatas.Length > 0)
                {
                    filteredExports.Add(export);
                }
            }

            return filteredExports;
        }

        #endregion
    }
}
