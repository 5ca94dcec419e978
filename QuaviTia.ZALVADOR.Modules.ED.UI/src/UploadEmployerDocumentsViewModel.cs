/*
 * Lets the user preview and upload employer documents to the online documents service. When the
 * view loads, it checks that the company is registered for online documents and registers it on
 * the spot if not. It then validates the files passed in as arguments and lists them, all
 * preselected. Uploading saves each filtered item's edits and sends the selected documents one at
 * a time. After the upload it shows the first error returned, replaces the list with the returned
 * summaries and rebuilds the filters. A cancel flag set by OnCancel stops the loop before the next
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;

using SDK.AppServices;

using Druid.MVVM.WPF.Services;

using ED.UI.Helpers;
using ED.UI.Wrappers;

using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;


using System.ComponentModel;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.Windows.Input;

using System.Threading.Tasks;

using GalaSoft.MvvmLight.Command;
using Druid.MVVM.WPF.Wrappers;

namespace ED.UI
{
    public class UploadEmployerDocumentsViewModel : UploadDocumentsBaseViewModel
    {
        #region Fields

        private RelayCommand _moreDetailsCommand;
        private ICommand _uploadCommand;

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the busy text before any loading starts. Services and the view model locator go to
        /// the base class, which exposes them as _opService, _dialogService and _vml.
        /// </summary>
        public UploadEmployerDocumentsViewModel(
                    Druid.MVVM.WPF.Services.INavigationService ns,
                    IExportDocumentsAppService os,
                    Druid.MVVM.WPF.Services.IDialogService ds, Druid.MVVM.WPF.ViewModel.IViewModelLocator vml)
                            : base(ns, os, ds, vml)
        {
            BusyContent = "Loading...";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get list of selected files
        /// </summary>
        internal string[] SelectedFiles
        {
            // Expects the navigation arguments to be an object array whose first element is a
            // string array of file paths. For example, new object[] { new[] { "a.pdf" } } yields
            // that array. A first element of any other type, or a missing or empty array, yields
            // null.
            get
            {
                var args = _arguments as object[];
                if (args != null && args.Any())
                {
                    return args[0] as string[];
                }

                return null;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Resets AllItems to an empty collection before loading, so a failed registration leaves
        /// an empty list. The finally block clears the busy flag even when LoadData throws.
        /// NoContentToShow is raised after AllItems may have been replaced.
        /// </summary>
        protected override void OnViewLoaded(Druid.MVVM.WPF.ViewModel.ViewLoadedEventArgs e)
        {
            try
            {
                base.IsBusy = true;
                this.BusyContent = "Loading...";
                AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>();
                this.LoadData();
                this.RaisePropertyChanged(() => this.NoContentToShow);
            }
            finally
            {
                base.IsBusy = false;
            }

            base.OnViewLoaded(e);
        }

        /// <summary>
        /// Runs in order: check company setup, register if needed, then validate the selected
        /// files. If GetCompanyDetails returns any validation entries, the setup flag is treated as
        /// false and registration is attempted.
        /// </summary>
        private void LoadData()
        {
            var ss = _vml.Resolve<Common.UI.Interfaces.ISettingsService>();

            var companyResult = this._opService.CompanyOperations.GetCompanyDetails();
            var validationSuccess = false;

            if (companyResult.Validation == null || !companyResult.Validation.Any())
            {
                validationSuccess = companyResult.Data.OnlineDocumentsSetup;
            }

            if (!validationSuccess)
            {
                // Registration uses the customer identifier and caller serial number from the
                // settings service, with empty strings when they are not set.
                var registerResult = this._opService.OnlineDocumentsOperations.RegisterCompanyForOnlineDocuments(new RegisterCompanyDto()
                {
                    accountNumber = ss.Get("CustomerIdentifier", ""),
                    payrollSerialNumber = ss.Get("CallerSerialNumber", "")
                });

                // On failure the error message is shown through the dispatcher so it runs on the
                // UI thread, with OnMessageClosedForceClose attached to its close event. The early
                // return skips file validation entirely.
                if (!registerResult.Validation.Succeeded)
                {
                    base.IsBusy = false;
                    var messageHelper = new UploadDocumentsMessageHelper(this._opService);
                    messageHelper.HelpLinkId = UK.Payroll.Common.Theme.ResourceHelper.GetString("Help.OnlineDocs.ErrorDetails");
                    messageHelper.MessageClosed += new MessageClosedEventHandler(OnMessageClosedForceClose);

                    Action act = () =>
                    {
                        messageHelper.ShowMessage(this.View, registerResult.Validation, isErrorMessage: true);
                    };
                    GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(act);

                    return;
                }
                else
                    this._opService.CompanyOperations.SetOnlineDocumentsSetup(registerResult.Validation.Succeeded);
            }

            if (this.SelectedFiles != null && this.SelectedFiles.Any())
            {
                // Each validated summary is wrapped and marked selected, so by default every
                // validated file is included in the upload. No data gives an empty list.
                var result = this._opService.OnlineDocumentsOperations.ValidateCompanyDocuments(this.SelectedFiles.ToList());

                IEnumerable<OnlineDocumentsSummaryWrapper> items = new List<OnlineDocumentsSummaryWrapper>();
                if (result.Data != null && result.Data.Any())
                {
                    items = Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<OnlineDocumentsSummaryWrapper, OnlineDocumentsSummaryDTO>(result.Data);
                    foreach (var item in items)
                        item.IsSelected = true;
                }

                AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>(items);
            }
        }

        // View has been initialised so now we can set any other dependent properties 
        public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
        {
            base.Initialise<A>(view, args);

            GeneralValidationFailureText = UK.Payroll.Common.Theme.ResourceHelper.GetString("GeneralDocumentUploadValidationText");
        }

        #endregion

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public ICommand UploadCommand 
        { 
            get
            {
                // Created lazily on first access. The async lambda becomes an async void action,
                // so any exception from Upload is caught here and shown as an error dialog instead
                // of escaping to the dispatcher. CanUpload controls whether the command can run.
                if (_uploadCommand == null)
                    _uploadCommand = new RelayCommand(async () =>
                                    {
                                        try
                                        {
                                            await Upload();
                                        }
                                        catch (Exception ex)
                                        {
                                            this._dialogService.ShowMessage(this.View, new Druid.MVVM.WPF.Services.MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, "Title",
                                                ex.Message, System.Windows.MessageBoxButton.OK));
                                        }
                                    }, () => CanUpload());

                return _uploadCommand;
            }
        }

        public int HelpId => UK.Payroll.Common.Theme.ResourceHelper.GetInt32("UploadERDocs.HelpId");

        internal async System.Threading.Tasks.Task Upload()
        {
            // Checks CanUpload again, because Upload can be called directly as well as through the
            // command.
            if (this.CanUpload())
            {
                IsProcessing = base.IsBusy = true;
                await this.UploadAsync();
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        protected override void OnCancel()
        {
            // The upload loop reads this flag before each file. A file already being sent still
            // finishes, and later files are skipped.
            _haveCancelled = true;
            base.OnCancel();
        }

        internal async Task<SDK.API.Interfaces.IResult<List<OnlineDocumentsSummaryDTO>>> UploadAsync()
        {
            try
            {
                base.IsBusy = true;
                // Saves each filtered item's pending edits before reading their DTOs, so the
                // upload sends the edited values. Only items that are both filtered and selected
                // are sent; for example, three filtered items with two selected give "Uploading 2
                // documents...".
                foreach (var i in this.FilteredItems)
                {
                    i.Save();
                }
                this.RaisePropertyChanged("CanUpload");
                // upload the selected documents
                var listOnlineDocumentsDTOS = this.FilteredItems.Where(d => d.IsSelected).Select(d => d.DTO).ToList();
                BusyContent = $"Uploading {listOnlineDocumentsDTOS.Count} documents...";
                var result = new Result<List<OnlineDocumentsSummaryDTO>>()
                {
                    Data = new List<OnlineDocumentsSummaryDTO>()
                };


                var uploadFileResult = new Result<OnlineDocumentsSummaryDTO>();
                var errorFileResult = uploadFileResult;
                foreach (var listDto in listOnlineDocumentsDTOS)
                {
                    if (_haveCancelled) break;

                    // Files are awaited one after another, not in parallel. Every file's returned
                    // Data is added to the result, whether or not it reported an error.
                    uploadFileResult = await _opService.OnlineDocumentsOperations.UploadCompanyDocumentAsync(listDto);

                    if (uploadFileResult.Validation.Any(x => x.ResultType == SDK.API.Interfaces.ValidationResultType.Error)
                        && !errorFileResult.Validation.Any(x => x.ResultType == SDK.API.Interfaces.ValidationResultType.Error))
                        errorFileResult = uploadFileResult;

                    result.Data.Add(uploadFileResult.Data);
                }

                // The result of the first file sent with errors is checked, and only its first
                // validation entry is shown. When no file failed this checks the empty default
                // result.
                if (errorFileResult.Validation.Any(x => x.ResultType == SDK.API.Interfaces.ValidationResultType.Error))
                {
                    var validationErrors = errorFileResult.Validation.FirstOrDefault();
                    this._dialogService.ShowMessage(this.View, new Druid.MVVM.WPF.Services.MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, "Title",
                        validationErrors.Description, System.Windows.MessageBoxButton.OK));
                }


                // After the upload the list shows only the summaries returned for the files that
                // were sent, so unselected or skipped items drop out.
                AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>(
                    WrapperFactory.WrapObjects<OnlineDocumentsSummaryWrapper, OnlineDocumentsSummaryDTO>(result.Data));

                base.IsBusy = false;
                this.RaisePropertyChanged("CanUpload");
                return result;
            }
            finally
            {
                // Runs even when an upload throws, so the busy and processing flags always clear,
                // UploadComplete is set and the filters are rebuilt over the new list.
                IsProcessing = base.IsBusy = false;
                UploadComplete = true;
                RebuildFilters();
            }
        }
    }
}
