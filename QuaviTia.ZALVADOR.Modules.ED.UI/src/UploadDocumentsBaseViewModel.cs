/*
 * Base view model for document-upload grid screens. It keeps the launch arguments, loads rows into
 * AllItems, and switches validation on once loading reports back. CreateFilters reads
 * UploadComplete when it runs, so the filter list shows validation statuses before upload and
 * upload outcomes after it. The UploadComplete setter only raises a change, so RebuildFilters must
 * be called after flipping it for the new filters to appear. CanUpload and CheckAreAllSelected
 * both work on FilteredItems, the rows the current filter shows. The message-closed handlers close
 * the screen and detach from the message helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Common.UI;
using Common.UI.Helpers;
using ExportDocuments.AppServices.Interfaces;
using ED.UI.Wrappers;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using System.Linq.Expressions;
using UK.Payroll.Common.Theme;
using IView = Druid.MVVM.WPF.View.IView;
using System;
using System.Diagnostics.CodeAnalysis;
using GalaSoft.MvvmLight.Command;
using Druid.MVVM.WPF.ViewModel;
using ED.UI.Helpers;

namespace ED.UI
{
    public class UploadDocumentsBaseViewModel:
        GridViewModel<
            OnlineDocumentsSummaryCollection, 
            OnlineDocumentsSummaryWrapper, 
            OnlineDocumentsSummaryDTO, 
            OnlineDocumentsFilterTypes>
    {

        #region Members

        internal readonly IExportDocumentsAppService _opService;
        internal IDialogService _dialogService;
        protected bool _haveCancelled = false;
        internal GridExtraHeaderInfo _headerInfo;
        private bool _uploadComplete = false;
        private RelayCommand _invalidFileTypeCommand;
        internal INavigationService _navigationService;
        internal Druid.MVVM.WPF.ViewModel.IViewModelLocator _vml;
        private RelayCommand _openPortalCommand;

        /// <summary>
        /// The documents screens are launched with the files to upload (an object array), not with
        /// an employee list, so they keep the launch arguments as given.
        /// </summary>
        protected new object _arguments;
        #endregion

        #region "Ctor"

        public UploadDocumentsBaseViewModel(
            INavigationService ns, 
            IExportDocumentsAppService opService, 
            IDialogService ds,
            IViewModelLocator vml) : base(ns, ds, false) {
            this._navigationService = ns;
            this._opService = opService;
            this._headerInfo = new GridExtraHeaderInfo();
            this._dialogService = ds;
            this._vml = vml;
            BusyContent = "Loading...";
        }

        #endregion

        #region Methods

        public override void Initialise<A>(IView view, A args)
        {
            // The args are stored in this class's own _arguments, which hides the base field,
            // before base initialisation runs. They are kept as given because the screen is
            // launched with an object array of files, not an employee list.
            _arguments = args;
            base.Initialise(view, args);
        }

        /// <summary>
        /// Checks the are all selected.
        /// </summary>
        /// <returns></returns>
        protected override bool CheckAreAllSelected()
        {
            // Returns false when there are no filtered rows or the grid is not initialised yet.
            if (FilteredItems != null && IsInitialised && FilteredItems.Any())
            {
                foreach (var item in FilteredItems)
                {
                    // The filter name is compared case-insensitively with the name given to the
                    // first filter in CreateFilters.
                    if (String.Compare(SelectedFilter.Name, "All files", System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Under "All files", a row with errors may stay unselected. Any other
                        // unselected row means not all are selected.
                        if (item.Status != OnlineDocumentsStatus.HasErrors && !item.IsSelected)
                            return false;

                        // Even when every selectable row is selected, the answer is false if no
                        // row is Valid. For example, a list where every row has errors gives
                        // false. Three rows, one with errors and unselected and two Valid and
                        // selected, give true.
                        if (FilteredItems.All(f => f.Status != OnlineDocumentsStatus.Valid))
                            return false;
                    }
                    else
                    {
                        // Under any other filter, every shown row must be selected, whatever its
                        // status.
                        if (!item.IsSelected)
                            return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the set of search terms.
        /// </summary>
        /// <returns>
        /// An array of search terms.
        /// </returns>
        protected override string[] GetSearchTerms()
        {
            // Free-text search matches against the file name and the status summary text, named
            // through property expressions rather than literals.
            return new[] { GetTypePropertyName<string>(x => x.FileName), GetTypePropertyName<string>(x => x.StatusSummary) };
        }
        /// <summary>
        /// Abstract method to defines the custom filtering logic.
        /// </summary>
        /// <param name="filter">Filtering type.</param>
        /// <param name="tag">Object to be used as a query parameter. Passed through default command only.</param>
        protected override Func<IEnumerable<OnlineDocumentsSummaryWrapper>, IEnumerable<OnlineDocumentsSummaryWrapper>> Filter(OnlineDocumentsFilterTypes filter, object tag = null)
        {
            // The filter type is not used for narrowing; each FilterDTO lambda built in
            // CreateFilters does the filtering instead.
            return l => l;
        }

        protected override void CreateFilters(List<FilterDTO<OnlineDocumentsSummaryWrapper>> filters) {
            // "All files" is always added first and passes every row through unchanged.
            filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "All files", Filter = l => l});
            if (UploadComplete) {
                // After upload, a success must match the whole UploadStatus case-insensitively. A
                // failure only needs to contain the phrase, with case-sensitive matching, so
                // longer failure messages still fall under it.
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "Successfully uploaded", Filter = l => l.Where(e => String.Compare(e.UploadStatus, "Successfully uploaded", StringComparison.OrdinalIgnoreCase) == 0) });
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "Failed to upload", Filter = l => l.Where(e => e.UploadStatus.Contains("Failed to upload")) });
            }
            else {
                // Before upload, each filter keeps rows whose StatusSummary equals its label,
                // ignoring case.
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "Ready to upload", Filter = l => l.Where(e => String.Compare(e.StatusSummary, "Ready to upload", StringComparison.OrdinalIgnoreCase) == 0) });
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "File too big", Filter = l => l.Where(e => String.Compare(e.StatusSummary, "File too big", StringComparison.OrdinalIgnoreCase) == 0) });
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "Invalid file type", Filter = l => l.Where(e => String.Compare(e.StatusSummary, "Invalid file type", StringComparison.OrdinalIgnoreCase) == 0) });
                filters.Add(new FilterDTO<OnlineDocumentsSummaryWrapper> { Name = "File not accessible", Filter = l => l.Where(e => String.Compare(e.StatusSummary, "File not accessible", StringComparison.OrdinalIgnoreCase) == 0) });
            }
        }

        /// <summary>
        /// An abstract method for returning a method to invoke when the data set has been loaded.
        /// </summary>
        /// <returns>
        /// An <paramref>
        ///     <name>Action{CallbackArgs{DataServiceResult{IEnumerable{T}}}}</name>
        ///   </paramref>
        ///   that should be executed when the AsyncProcessor state changes to <paramref>
        ///                                                                       <name>AsyncProcessorState.CompletedState</name>
        ///                                                                     </paramref>.
        /// </returns>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<OnlineDocumentsSummaryWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                if (r.State == AsyncProcessorState.Completed)
                {
                    // AllItems is replaced with a new collection rather than refilled. A null
                    // result yields an empty grid.
                    AllItems = r.Result != null
                                            ? new ObservableCollection<OnlineDocumentsSummaryWrapper>(r.Result.Data)
                                            : new ObservableCollection<OnlineDocumentsSummaryWrapper>();
                }
                // Validation is switched on for every callback state, not only when loading
                // completes.
                EnableValidation(true);
            };
        }

        #endregion

        #region Properties

        private string _noContentMessage = "There are no documents to upload";

        protected override string StringResourceId { get; }

        /// <summary>
        /// Gets and Sets the no content message display string.
        /// </summary>
        public override string NoContentMessage {
            get { return _noContentMessage; }
            set { Set(() => NoContentMessage, ref _noContentMessage, value); }
        }

        /// <summary>
        /// Gets and sets a boolean flag that controls if the upload has been completed or not.
        /// </summary>
        public bool UploadComplete
        {
            get { return _uploadComplete; }
            set { Set(() => UploadComplete, ref _uploadComplete, value); }
        }

        public override bool NoContentToShow
        {
            get
            {
                // True when the filtered list is null or empty, whatever AllItems holds.
                return !(FilteredItems != null && FilteredItems.Any());
            }
        }

        [ExcludeFromCodeCoverage]
        public RelayCommand InvalidFileTypeCommand
        {
            get
            {
                // The command is created on first access and the same instance is returned after
                // that.
                return _invalidFileTypeCommand ?? (_invalidFileTypeCommand = new RelayCommand(LaunchInvalidTypeUri));
            }
        }

        [ExcludeFromCodeCoverage]
        public RelayCommand OpenPortalCommand
        {
            get
            {
                return _openPortalCommand ?? (_openPortalCommand = new RelayCommand(OpenPortal));
            }
        }

        /// <summary>
        /// Opens the portal.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void OpenPortal()
        {
            _opService.PayslipsServiceOperations.LaunchEmployerPortal();
        }

        /// <summary>
        /// Launches the invalid type URI.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void LaunchInvalidTypeUri()
        {
            Common.UI.Helpers.WebNavHelper.NavigateTo(ResourceHelper.GetString("Help.OnlineDocs.InvalidFileType.RedirectId"));
        }

        internal bool CanUpload()
        {
            // Upload needs the view model to be idle and at least one filtered row to be selected.
            // No filtered row may have invalid properties, so an unselected invalid row still
            // blocks upload.
            if (!IsBusy && FilteredItems != null
                && FilteredItems.Any(x => x.IsSelected)
                && !FilteredItems.Any(item => item.InvalidProperties.Any()))
            {
                return true;
            }

            return false;
        }

        internal void RebuildFilters()
        {
            // Clearing before recreating stops duplicate filters. The recreated set reflects the
            // current UploadComplete value.
            Filters.Clear();
            CreateFilters(Filters);
        }

        private string busyContent;

        private string progressBarText;

        public string BusyContent
        {
            get { return busyContent; }
            set
            {
                Set(() => BusyContent, ref busyContent, value);
            }
        }

        public string ProgressBarText
        {
            get { return progressBarText; }
            set
            {
                Set(() => ProgressBarText, ref progressBarText, value);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:MessageClosed" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        [ExcludeFromCodeCoverage]
        protected void OnMessageClosed(object sender, EventArgs args)
        {
            // Senders that are not an upload message helper are ignored.
            var helper = sender as UploadDocumentsMessageHelper;

            if (helper != null)
            {
                // The screen closes only when the helper carries no log. When a log is present,
                // the screen stays open.
                if (helper.Log == null)
                    RequestCloseAction(v => { });
                // The handler detaches itself, so it runs at most once for each helper.
                helper.MessageClosed -= OnMessageClosed;
            }
        }

        /// <summary>
        /// Raises the <see cref="E:MessageClosedForceClose" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        [ExcludeFromCodeCoverage]
        protected void OnMessageClosedForceClose(object sender, EventArgs args)
        {
            // Detaches the ordinary OnMessageClosed handler, not this one, and then closes the
            // screen unconditionally, even for other senders.
            var helper = sender as UploadDocumentsMessageHelper;

            if (helper != null)
                helper.MessageClosed -= OnMessageClosed;

            RequestCloseAction(v => { });
        }

        #endregion
    }
}
