/*
 * Runs the view for uploading documents for chosen employees to the online documents service. When
 * the view loads, it refreshes the company's online-documents flag and registers the company if
 * the flag is unset. It then loads document details for each employee in the dictionary passed as
 * the first initialisation argument, and pre-selects the files that were requested. The upload
 * command saves the filtered items, sends the selected DTOs with a shared cancellation token,
 * reports failures, and replaces AllItems with the returned statuses. _canCancel is false while
 * the service call runs, so OnCancel waits for the call to finish before it closes.
 */
namespace ED.UI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;

    using Druid.MVVM.WPF;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using Druid.MVVM.WPF.Wrappers;

    using ED.UI.Helpers;
    using ED.UI.Wrappers;

    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Interfaces.DTOs;

    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Threading;

    using SDK.API.Interfaces;
    using SDK.API.Interfaces.Enumerations;
    using SDK.AppServices;

    using Common.Services.Extensions;
    using Common.UI;
    using Common.UI.Helpers;
    using Common.UI.Interfaces;
    using UK.Payroll.Common.Theme;

    public class UploadEmployeeDocumentsViewModel : UploadDocumentsBaseViewModel
    {
        private RelayCommand _moreDetailsCommand;

        /// <summary>
        /// False only from just before UploadEmployeeDocumentAsync is awaited until UploadAsync's
        /// finally block runs; OnCancel polls it to wait for an in-flight upload.
        /// </summary>
        private bool _canCancel = true;

        /// <summary>
        /// Created once in the constructor and shared by OnCancel, which signals it, and
        /// UploadAsync, which passes its token to the service.
        /// </summary>
        private readonly System.Threading.CancellationTokenSource _cancelTokenSource;

        /// <summary>
        /// Gets or sets the name of the employee.
        /// </summary>
        /// <value>The name of the employee.</value>
        private string _employeeName = string.Empty;

        /// <summary>
        /// UploadText is also raised because the summary falls back to this name when there are no
        /// items to show.
        /// </summary>
        public string EmployeeName
        {
            get { return _employeeName; }
            set
            {
                // Set returns true only when the value actually changes, so UploadText is raised
                // only on a real change.
                if (Set(() => EmployeeName, ref _employeeName, value))
                {
                    RaisePropertyChanged(nameof(UploadText));
                }
            }
        }

        private RelayCommand _employeeNotRegisteredCommand;

        [ExcludeFromCodeCoverage]
        public RelayCommand EmployeeNotRegisteredCommand
        {
            // Created lazily on first access and reused afterwards.
            get { return _employeeNotRegisteredCommand ?? (_employeeNotRegisteredCommand = new RelayCommand(LaunchEmployeeNotRegisteredUri)); }
        }

        [ExcludeFromCodeCoverage]
        public void LaunchEmployeeNotRegisteredUri()
        {
            // The resource string supplies the redirect id that WebNavHelper opens for the
            // "employee not registered" help.
            WebNavHelper.NavigateTo(ResourceHelper.GetString("Help.OnlineDocs.EmployeeNotRegistered.RedirectId"));
        }

        /// <summary>
        /// Becomes true when the user declines the "NotSetUp" question for an employee in LoadData.
        /// </summary>
        private bool _employeeNotRegistered;

        public UploadEmployeeDocumentsViewModel(INavigationService ns, IExportDocumentsAppService os, IDialogService ds, IViewModelLocator vml) : base(ns, os, ds, vml)
        {
            this.BusyContent = "Loading...";
            _cancelTokenSource = new System.Threading.CancellationTokenSource();
        }

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise<A>(view, args);
            this.GeneralValidationFailureText = ResourceHelper.GetString("GeneralDocumentUploadValidationText");
        }

        internal Dictionary<int, string[]> SelectedEmployeesAndFiles
        {
            get
            {
                // Expects an object array whose first element maps an employee key to the file
                // paths chosen for that employee; any other shape, or an empty array, yields null.
                var fileArgs = this._arguments as object[];

                if (fileArgs != null && fileArgs.Any())
                {
                    return fileArgs[0] as Dictionary<int, string[]>;
                }

                return null;
            }
        }

        /// <summary>
        /// AllItems is reset to an empty collection before loading. The finally block clears IsBusy
        /// even if LoadData throws, and the base handler runs only when event args are supplied.
        /// </summary>
        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            try
            {
                IsBusy = true;
                this.BusyContent = "Loading...";
                base.AllItems = new ObservableCollection<ED.UI.Wrappers.OnlineDocumentsSummaryWrapper>();
                LoadData();
                // NoContentToShow is raised after loading so the view re-evaluates it against the
                // newly filled AllItems.
                RaisePropertyChanged(() => NoContentToShow);
            }
            finally
            {
                IsBusy = false;
            }

            if (e != null)
            {
                base.OnViewLoaded(e);
            }
        }

        /// <summary>
        /// Runs in two stages: first the company's registration with online documents, then a
        /// per-employee document fetch. A failed registration stops it before any documents are
        /// fetched.
        /// </summary>
        private void LoadData()
        {
            // Provides the account number and serial number used for registration; each defaults
            // to an empty string when the setting is absent.
            var settings = _vml.Resolve<ISettingsService>();
            bool _onlineDocumentsSetup = false;

            //refresh the local client data with the online doc setup flag.
            //this will catch it out where the customer has purchased the online docs extension but the
            //local flag hasn't been set to indicate this.
            var result = _opService.CompanyOperations.GetCompanyDetails(CommandOperation.Execute);

            // The stored flag is trusted only when GetCompanyDetails returns no validation
            // entries. Otherwise the local flag stays false and registration is attempted.
            if (result.Validation is null || !result.Validation.Any())
            {
                _onlineDocumentsSetup = result.Data.OnlineDocumentsSetup;
            }

            if (!_onlineDocumentsSetup)
            {
                //we need to register with Online Documents service and return the registration flag.
                var register = _opService.OnlineDocumentsOperations.RegisterCompanyForOnlineDocuments(new RegisterCompanyDto
                {
                    accountNumber = settings.Get("CustomerIdentifier", ""),
                    payrollSerialNumber = settings.Get("CallerSerialNumber", "")
                });

                // On failure, the message is shown on the UI thread through the dispatcher.
                // OnMessageClosedForceClose is attached to its close event, and the method returns
                // without loading any documents.
                if (!register.Validation.Succeeded)
                {
                    //we failed to register the company so there's nothing else to do here.
                    IsBusy = false;

                    var messageHelper = new UploadDocumentsMessageHelper(_opService);
                    messageHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlineDocs.ErrorDetails");
                    messageHelper.MessageClosed += OnMessageClosedForceClose;
                    DispatcherHelper.CheckBeginInvokeOnUI(() => messageHelper.ShowMessage(View, register.Validation, true));

                    return;
                }

                //record the result of the registration for the company in the local setup.
                _opService.CompanyOperations.SetOnlineDocumentsSetup(register.Validation.Succeeded, CommandOperation.Execute);
            }


            // Each entry pairs an employee key with the file paths requested for that employee.
            foreach (KeyValuePair<int, string[]> item in SelectedEmployeesAndFiles)
            {
                var items = _opService.OnlineDocumentsOperations.GetEmployeeDocumentDetails(item.Key, item.Value);

                // Starts as an empty list so the variable is valid when the service returns no
                // data.
                IEnumerable<OnlineDocumentsSummaryWrapper> onlineSummaries = new List<OnlineDocumentsSummaryWrapper>();

                if (items.Data != null && items.Data.Any())
                {
                    onlineSummaries = WrapperFactory.WrapObjects<OnlineDocumentsSummaryWrapper, OnlineDocumentsSummaryDTO>(items.Data);

                    foreach (OnlineDocumentsSummaryWrapper wrapper in onlineSummaries)
                    {
                        // Paths are compared case-insensitively. For example, a requested
                        // "C:\Docs\a.pdf" selects a wrapper whose FullFilePath is "c:\docs\A.PDF".
                        if (item.Value.Any(e => string.Compare(e, wrapper.FullFilePath, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            wrapper.IsSelected = true;
                        }
                    }

                    // AllItems is replaced rather than appended to, so after the loop it holds the
                    // documents of the last employee that returned data.
                    AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>(onlineSummaries);
                }
                else if (items.Validation.Any(v => string.Compare(v.Description, "NotSetUp", StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Reached when no documents came back and a validation entry reads "NotSetUp".
                    // The OKCancel question's callback handles both answers.
                    _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("UnexpectedErrorCaption"), ResourceHelper.GetString("UploadDocuments.NoDocuments"), ma =>
                                                                                {
                                                                                    // On YES, users with ManageEmployees rights are sent
                                                                                    // to the manage-employees view; others get a
                                                                                    // permission notice. In both cases the documents are
                                                                                    // then fetched again.
                                                                                    if (ma.Result == MessageResultEnum.YES)
                                                                                    {
                                                                                        // check user access rights
                                                                                        if (!_opService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.ManageEmployees).Data)
                                                                                        {
                                                                                            DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.INFO, ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("NoPermissionEmployees")));
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // show the manage employees and offer to complete registering them
                                                                                            _navigationService.ShowViewModel<ManageEmployeesViewModel>(null);
                                                                                        }

                                                                                        // Re-queries the same employee and paths. This
                                                                                        // reassigns the captured items and onlineSummaries
                                                                                        // variables from the loop iteration.
                                                                                        items = _opService.OnlineDocumentsOperations.GetEmployeeDocumentDetails(item.Key, item.Value);

                                                                                        if (items.Data != null && items.Data.Any())
                                                                                        {
                                                                                            onlineSummaries = WrapperFactory.WrapObjects<OnlineDocumentsSummaryWrapper, OnlineDocumentsSummaryDTO>(items.Data);

                                                                                            foreach (OnlineDocumentsSummaryWrapper wrapper in onlineSummaries)
                                                                                            {
                                                                                                if (item.Value.Any(e => string.Compare(e, wrapper.FullFilePath, StringComparison.OrdinalIgnoreCase) == 0))
                                                                                                {
                                                                                                    wrapper.IsSelected = true;
                                                                                                }
                                                                                            }

                                                                                            AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>(onlineSummaries);

                                                                                            // Filters are rebuilt here because this callback can
                                                                                            // replace AllItems outside the normal load sequence.
                                                                                            RebuildFilters();
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // *get* the employee name...
                                                                                        var result1 = _opService.ManageEmployeeOperations.GetOnlineReportsEmployees(new int[] { item.Key });
                                                                                        // On any other answer, the employee's name is looked
                                                                                        // up for display. EmployeeNotRegistered is set to
                                                                                        // true whether or not a name is found.
                                                                                        if (result1.Data != null)
                                                                                        {
                                                                                            var _currentEmployee = result1.Data.FirstOrDefault();
                                                                                            if (_currentEmployee != null)
                                                                                            {
                                                                                                // Joined with a single space; for example, forename
                                                                                                // "Ann" and surname "Lee" give "Ann Lee".
                                                                                                EmployeeName = _currentEmployee.Forename + " " + _currentEmployee.Surname;
                                                                                            }
                                                                                        }

                                                                                        EmployeeNotRegistered = true;
                                                                                    }
                                                                                } , MessageBoxButton.OKCancel));

                }

            }
        }

        public bool EmployeeNotRegistered
        {
            get { return _employeeNotRegistered; }
            set
            {
                Set(() => EmployeeNotRegistered, ref _employeeNotRegistered, value);
            }
        }

        private ICommand _uploadCommand;

        [ExcludeFromCodeCoverage]
        public ICommand UploadCommand
        {
            get
            {
                if (_uploadCommand == null)
                {
                    // An OperationCanceledException from a cancelled upload is swallowed without a
                    // message. Any other exception is shown in an error dialog. CanUpload controls
                    // whether the command can run.
                    _uploadCommand = new RelayCommand(async () =>
                    {
                        try
                        {
                            await Upload();
                        }
                        catch (OperationCanceledException)
                        {
                        }
                        catch (Exception ex)
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.ERROR, "Upload Employee Documents", $"Failed to upload employee documents:\n\n{ex.Message}"));
                        }
                    }, CanUpload);
                }

                return _uploadCommand;
            }
        }

        /// <summary>
        /// Help Id of the View
        /// </summary>
        public int HelpId
        {
            // Read from resources on every access rather than cached.
            get { return ResourceHelper.GetInt32("UploadEEDocs.HelpId"); }
        }

        internal async Task Upload()
        {
            // Checks CanUpload again because this internal method can be called without going
            // through the command's can-execute check.
            if (CanUpload())
            {
                IsProcessing = IsBusy = true;
                await UploadAsync();
            }
        }

        [ExcludeFromCodeCoverage]
        protected override async void OnCancel()
        {
            if (!_canCancel)
            {
                ProgressBarText = "Cancelling document upload...";
            }

            _cancelTokenSource.Cancel();
            await Task.Run(() =>
            {
                while (!_canCancel)
                {
                    System.Threading.Thread.Sleep(500);
                }
            });

            base.OnCancel();
        }

        /// <summary>
        /// Returns the service's document list (or an empty list) and always resets busy state,
        /// cancel state and filters in its finally block, even if the service call throws.
        /// </summary>
        internal async Task<IResult<List<OnlineDocumentsSummaryDTO>>> UploadAsync()
        {
            Result<List<OnlineDocumentsSummaryDTO>> resultData = new Result<List<OnlineDocumentsSummaryDTO>>();
            try
            {
                IsBusy = true;
                foreach (var file in FilteredItems)
                {
                    // Save is called on every filtered item before the selection is read, so the
                    // DTOs gathered below reflect the state after each Save.
                    file.Save();
                }
                RaisePropertyChanged(nameof(CanUpload));
                // Only filtered items that are selected are sent; items hidden by the current
                // filter are skipped even if they are selected.
                var selectedItems = FilteredItems.Where(d => d.IsSelected).Select(d => d.DTO).ToList();

                BusyContent = $"Uploading {selectedItems.Count} documents...";

                resultData = new Result<List<OnlineDocumentsSummaryDTO>>();

                // From this point OnCancel waits until the finally block sets the flag back.
                _canCancel = false;
                IResult<ICollection<OnlineDocumentsSummaryDTO>> result = await _opService.OnlineDocumentsOperations.UploadEmployeeDocumentAsync(selectedItems, _cancelTokenSource.Token);
                
                // A null result or null data becomes an empty list, so later code can enumerate it
                // safely.
                resultData.Data = result?.Data?.ToList() ?? new List<OnlineDocumentsSummaryDTO>();

                if (result.Fail())
                {
                    // print out the error messages
                    if (!resultData.Data.Any(d => d.Status == OnlineDocumentsStatus.InProgress))
                    {
                        var error = result.Validation.FirstOrDefault();
                        // Formats the first validation entry as "Id - Description"; when there are
                        // no entries, a generic message is used instead.
                        var errorMessage = error == null ? "An unknown error occurred." : $"{error.Id} - {error.Description}";
                        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.ERROR, "Upload Employee Documents", $"Failed to upload employee documents:\n\n{errorMessage}"));
                    }
                }

                // When any validation entry is of type Common, a warning shows the description of
                // the first entry, which is not necessarily the Common one.
                if (result.Validation.Any(x => x.ResultType == ValidationResultType.Common))
                {
                    var item = result.Validation.FirstOrDefault();
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.WARNING, "Title", item.Description));
                }

                // The grid is rebuilt from the returned DTOs with fresh wrappers, so the
                // per-document statuses replace the previous items.
                AllItems = new ObservableCollection<OnlineDocumentsSummaryWrapper>(WrapperFactory.WrapObjects<OnlineDocumentsSummaryWrapper, OnlineDocumentsSummaryDTO>(resultData.Data));

                IsBusy = false;
                RaisePropertyChanged(nameof(CanUpload));

                return resultData;
            }
            finally
            {
                // Runs on success, failure or cancellation. Setting _canCancel to true releases
                // any OnCancel that is waiting, and the filters are rebuilt over the new AllItems.
                IsBusy = IsProcessing = false;
                UploadComplete = true;
                _canCancel = true;
                RebuildFilters();
            }
        }

        public string UploadText
        {
            get
            {
                // Before initialisation, or when there are no items, the summary uses
                // EmployeeName. Otherwise it uses the employee name on the first item.
                if (AllItems == null || !IsInitialised || !AllItems.Any())
                {
                    return string.Format(ResourceHelper.GetString("UploadEEDocs.Summary"), EmployeeName);
                }
                return string.Format(ResourceHelper.GetString("UploadEEDocs.Summary"), AllItems.FirstOrDefault().EmployeeName);
            }
        }
    }
}
