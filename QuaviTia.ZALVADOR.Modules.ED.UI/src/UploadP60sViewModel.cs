/*
 * Drives a grid screen that lists employees eligible for an online P60 upload for one tax year and
 * uploads the P60s of the ones the user ticks. The navigation argument is a list of integers whose
 * first entry is the tax year and whose remaining entries are employee ids. Loading fetches
 * employees for those ids, marks each one selected, and builds filters by pay frequency, cost
 * centre and department. Upload selects the chosen references in the reporting service, sends the
 * upload, shows the outcome through UploadP60sMessageHelper, and closes the screen once that
 * helper reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight.Command;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using UK.Payroll.Common.Theme;

namespace ED.UI
{
    public class UploadP60sViewModel : GridViewModel<OnlineReportsEmployeeCollection, OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO, OnlineReportsEmployeeFilterTypes>
    {
        #region ----- Private Fields -----
        /// <summary>
        /// Created lazily on the first read of MoreDetailsCommand and reused after that.
        /// </summary>
        private RelayCommand _moreDetailsCommand;
        private readonly IExportDocumentsAppService _opService;
        private IDialogService _dialogService;
        private readonly GridExtraHeaderInfo _headerInfo;
        private INavigationService _navigationService;
        #endregion

        #region ----- Public Constructors -----
        public UploadP60sViewModel(INavigationService ns, IExportDocumentsAppService opService, IDialogService ds) : base(ns, ds, false)
        {
            _navigationService = ns;
            _opService = opService;
            _headerInfo = new GridExtraHeaderInfo();
            _dialogService = ds;
            BusyContent = @"Loading...";
        }
        
        /// <summary>
        /// The upload and preview commands are created here, before the base initialisation runs,
        /// so they exist when it does.
        /// </summary>
        public override void Initialise(IView view)
        {
            UploadCommand = new RelayCommand(Upload, CanUpload);
            PreviewCommand = new RelayCommand(Preview, CanPreview);
            base.Initialise(view);
        }
        #endregion

        /// <summary>
        /// Only changes to IsSelected refresh UploadText, so the button's count follows ticking and
        /// unticking rows; every change is still passed on to the base class.
        /// </summary>
        protected override void ItemPropertyChanged(OnlineReportsEmployeeWrapper item, string propertyName)
        {
            if (string.Compare("IsSelected", propertyName) == 0)
            {
                RaisePropertyChanged(() => UploadText);
            }
            base.ItemPropertyChanged(item, propertyName);
        }

        #region ----- Public Commands -----
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public ICommand UploadCommand { get; private set; }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public ICommand PreviewCommand { get; private set; }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public ICommand MoreDetailsCommand
        {
            // The link is the RedirectUriPrefix resource followed directly by the help path
            // resource, with no separator added, and it opens with the module title.
            get { return _moreDetailsCommand ?? (_moreDetailsCommand = new RelayCommand(() => AEWebRedirectHelper.Launch($@"{ResourceHelper.GetString(@"RedirectUriPrefix")}{ResourceHelper.GetString(@"Help.OnlineP60s.Details")}", ResourceHelper.GetString(@"ModuleTitle")))); }
        }
        #endregion

        #region ----- Private Properties -----
        /// <summary>
        /// Skips the first entry, which is the tax year, so arguments [2023, 10, 12] give [10, 12];
        /// an empty list gives an empty array and null arguments give null.
        /// </summary>
        private int[] SelectedEmployees => _arguments != null ? ((List<int>)_arguments).Skip(1).ToArray() : null;
        /// <summary>
        /// Builds 5 April of the year held in the first argument, so [2023, 10, 12] gives 5 April
        /// 2023; null or empty arguments give default(DateTime).
        /// </summary>
        private DateTime TaxYearEndDate => _arguments != null && ((List<int>)_arguments).Any() ? new DateTime((_arguments as List<int>).First(), 4, 5) : default(DateTime);
        #endregion

        protected override void OnViewActivated()
        {
            base.OnViewActivated();
        }

        #region ----- Data Loading Builders -----
        protected override Func<DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            // Builds the load function here; the base class runs it and passes its result to the
            // action from InitialiseDataLoadedAction.
            Func<DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>> func = () =>
            {
                BusyContent = @"Loading...";
                var result = _opService.ManageEmployeeOperations.GetOnlineP60Employees(SelectedEmployees, TaxYearEndDate);

                IEnumerable<OnlineReportsEmployeeWrapper> wrappers = new List<OnlineReportsEmployeeWrapper>();
                if (result.Data != null && result.Data.Any())
                {                    
                    wrappers = WrapperFactory.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>(result.Data);
                }
                else
                {
                    // With no eligible employees, offers to open Manage Employees; on OK it asks
                    // again with a null id list, so the search is not limited to the passed ids.
                    _dialogService.ShowMessage(View, new QuestionMessageArgs(
                        ResourceHelper.GetString(@"UnexpectedErrorCaption"),
                       ResourceHelper.GetString(@"UploadP60.NoP60"),
                        ma =>
                        {
                            if (ma.Result == MessageResultEnum.OK)
                            {
                                // Navigate to Manage Employees in order to add the employee
                                _navigationService.ShowViewModel<ManageEmployeesViewModel>(null);
                                // Check again for employees
                                result = _opService.ManageEmployeeOperations.GetOnlineP60Employees(null, TaxYearEndDate);
                                if (result.Data != null && result.Data.Any())
                                {
                                    // This assigns the captured wrappers and result, so when the
                                    // callback runs decides whether the final lines and the
                                    // returned result see these values; AllItems and the filters
                                    // are also set directly here.
                                    wrappers =
                                        WrapperFactory.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>(
                                            result.Data);
                                    if (wrappers != null && wrappers.Any())
                                    {
                                        foreach (var wrapper in wrappers)
                                        {
                                            wrapper.IsSelected = true;
                                        }
                                    }
                                    AllItems = new System.Collections.ObjectModel.ObservableCollection<OnlineReportsEmployeeWrapper>(wrappers);
                                    RebuildFilters();
                                }
                             }
                        },
                        MessageBoxButton.OKCancel
                        ));
                }

                // Every loaded employee starts ticked, so Upload is enabled straight away and
                // UploadText shows the full count.
                if (wrappers != null && wrappers.Any())
                {
                    foreach (var wrapper in wrappers)
                    {
                        wrapper.IsSelected = true;
                    }
                }

                // Keeps the service's validation with the wrappers, which is an empty list when
                // nothing was found.
                return new DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>(result.Validation, wrappers);
            };

            return func;
        }

        /// <summary>
        /// Answers false when the grid is empty or not yet initialised, and true only when each
        /// filtered row is ticked.
        /// </summary>
        protected override bool CheckAreAllSelected()
        {
            if (FilteredItems != null && IsInitialised && FilteredItems.Any())
            {
                foreach (var wrapper in FilteredItems)
                {
                    if (!wrapper.IsSelected)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                // Items are replaced only when loading completes; a null result gives an empty
                // collection, and the filters are rebuilt to match the new items.
                if (r.State == AsyncProcessorState.Completed)
                {
                    AllItems = r.Result != null ? new System.Collections.ObjectModel.ObservableCollection<OnlineReportsEmployeeWrapper>(r.Result.Data) : new System.Collections.ObjectModel.ObservableCollection<OnlineReportsEmployeeWrapper>();
                    RebuildFilters();
                }
                // Validation is enabled whatever state loading ended in.
                EnableValidation();
            };
        }

        public string ModuleName
        {
            get
            {
                // The licence flag on ProductIdentifier.Instance chooses between two module name
                // resources.
                return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString(@"CakeHRModuleName") : ResourceHelper.GetString(@"ModuleName");
            }
        }
        protected override string StringResourceId { get; }
        #endregion


        #region ----- Guidance Text -----
        public int HelpId
        {
            get
            {
                return ResourceHelper.GetInt32(@"UploadP60.HelpId");
            }
        }
        public string GuidanceTextOne
        {
            get
            {
                return ResourceHelper.GetString(@"OnlineP60.Guidance.One");
            }
        }
        public string GuidanceTextTwo
        {
            get
            {
                // Chooses the second guidance resource by the same licence flag used for
                // ModuleName.
                return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString(@"CakeHROnlineP60.Guidance.Two") : ResourceHelper.GetString(@"OnlineP60.Guidance.Two");
            }
        }
        #endregion

        internal void Upload()
        {
            // Calls CanUpload again so a direct call with nothing ticked does nothing.
            if (CanUpload())
            {
                IsProcessing = IsBusy = true;
                IResult result = null;
                try
                {
                    // The upload call blocks until it returns; the busy flags are cleared in
                    // finally whether it succeeds or throws.
                    result = UploadP60sAsync();
                }
                catch (Exception ex)
                {
                    // A thrown exception becomes a single error entry holding its message, so the
                    // user sees it through the same message helper as service errors.
                    var cResults = new CommandResults { new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = ex.Message } };
                    result = new Result { Validation = cResults };
                }
                finally
                {
                    IsProcessing = IsBusy = false;
                }

                // Report the result to the user
                var helper = new UploadP60sMessageHelper(_opService);
                helper.MessageClosed += OnMessageClosed;
                if (result != null)
                {
                    // Any validation entry, even one that is not an error, selects the error help
                    // link; only an empty or null list selects the success link.
                    if (result.Validation != null && result.Validation.Any())
                    {
                       helper.HelpLinkId = ResourceHelper.GetString("Help.OnlineP60s.ErrorDetails");
                    }
                    else
                    {
                        helper.HelpLinkId = ResourceHelper.GetString("Help.OnlineP60s.OkDetails");
                    }

                    helper.ShowMessage(View, result.Validation);
                }
            }
        }

        private IResult UploadP60sAsync()
        {
            // Reads FilteredItems, so a ticked employee hidden by the current filter is not
            // uploaded.
            var employeeRefsToPrint = FilteredItems.Where(e => e.IsSelected).Select(e => e.Reference).ToArray();
            
            // Select these employees in the selection framework
            BusyContent = $@"Uploading P60s for {employeeRefsToPrint.Length} employees...";
            IAppServiceReporting service = ContainerHelper.Instance.Resolve<IAppServiceReporting>();
            // Clears the reporting selection for the external source before selecting these
            // references, so ids left over from an earlier selection are not carried over.
            service.ReportingOperations.ClearSelectedEmployees(CommandOperation.ExternalSource);
            service.ReportingOperations.SelectEmployees(CommandOperation.ExternalSource, employeeRefsToPrint);

            // Both settings fall back to empty strings when they are not set.
            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();

            var upload = new UploadDTO
            {
                EmployeeReferences = employeeRefsToPrint,
                PayrollSerialNumber = settingsService.Get("CallerSerialNumber", ""),
                SageAccountNumber = settingsService.Get("CustomerIdentifier", ""),
                UseCake = ProductIdentifier.Instance.CakeHRLicensed,
                SuppressNotifications = false
            };

            // Sends to the service the same tax year end date that loading used.
            var result = _opService.PayslipsServiceOperations.UploadCurrentP60s(upload, TaxYearEndDate);

            return result;
        }

        private void OnMessageClosed(object sender, EventArgs args)
        {
            if (sender is UploadP60sMessageHelper helper)
            {
                // The screen closes only when the helper's log exists and reports success;
                // otherwise it stays open so the user can try again.
                if (helper.Log != null && helper.Log.Succeeded)
                {
                    RequestCloseAction.Invoke(r => { });
                }
                
                // Unsubscribes so the helper created for this upload no longer calls back into
                // this view model.
                helper.MessageClosed -= OnMessageClosed;
            }
        }

        internal bool CanUpload()
        {
            // At least one ticked row must be visible under the current filter, which matches what
            // UploadP60sAsync will send.
            return FilteredItems != null && IsInitialised &&
                   FilteredItems.Any(x => x.IsSelected);
        }

        internal void Preview()
        {
            // Passes every filtered row, ticked or not, to the print view model.
            ShowViewModel<PrintP60ViewModel, PrintP60ViewModelArgs>(new PrintP60ViewModelArgs
            {
                P60s = FilteredItems
            });
        }
        internal bool CanPreview()
        {
            // Preview needs only that something is loaded, whatever the filter or the ticks.
            return AllItems != null && AllItems.Any();
        }

        #region ----- Data Loading Details -----
        public string UploadText
        {
            get
            {
                // Counts SelectedItems, so three ticked rows show "Upload(3)"; a null selection
                // shows "Upload(0)".
                return $@"Upload({SelectedItems?.Count() ?? 0})";
            }
        }
        private string busyContent;
        public string BusyContent
        {
            get { return busyContent; }
            set
            {
                Set(() => BusyContent, ref busyContent, value);
            }
        }

        internal void RebuildFilters()
        {
            // Clearing first keeps a second load from adding the same filters twice.
            Filters.Clear();
            CreateFilters(Filters);
        }
        protected override void CreateFilters(List<FilterDTO<OnlineReportsEmployeeWrapper>> filters)
        {
            // "All employees" is always the first filter and returns the list as it is.
            filters.Add(new FilterDTO<OnlineReportsEmployeeWrapper> {Name = "All employees", Filter = l => l});

            if (AllItems != null && AllItems.Any())
            {
                // Gives one filter per distinct pay frequency, in order of first appearance, named
                // by its description on EmployeePaymentPeriod; Weekly, Monthly, Weekly yields two
                // filters.
                var paymentPeriods = AllItems.GroupBy(e => e.PayFrequency).Select(g => g.Key);
                if(paymentPeriods != null && paymentPeriods.Any())
                { 
                    foreach (var period in paymentPeriods)
                    {
                        // Each iteration gets its own period variable, so each filter keeps its
                        // own frequency.
                        filters.Add(new FilterDTO<OnlineReportsEmployeeWrapper> { Name = EnumDescriptionHelper.GetDescription(typeof(EmployeePaymentPeriod), period), Filter = l => l.Where(e => e.PayFrequency == period) });
                    }
                }

                var costCentres = AllItems.GroupBy(e => e.CostCentre).Select(g => g.Key);
                if (costCentres != null)
                {
                    // Empty or null cost centres get no filter; only rows with a named value can
                    // be picked out this way.
                    foreach (var cc in costCentres.Where(x => !string.IsNullOrEmpty(x)))
                    {
                        filters.Add(new FilterDTO<OnlineReportsEmployeeWrapper> { Name = cc, Filter = l => l.Where(e => e.CostCentre == cc) });
                    }
                }

                var departments = AllItems.GroupBy(e => e.Department).Select(g => g.Key);
                if (departments != null)
                {
                    foreach (var department in departments.Where(x => !string.IsNullOrEmpty(x)))
                    {
                        // A department that shares its name with a cost centre adds a second
                        // filter with that same name, placed after the cost centre filters.
                        filters.Add(new FilterDTO<OnlineReportsEmployeeWrapper> { Name = department, Filter = l => l.Where(e => e.Department == department) });
                    }
                }
            }
        }
        #endregion
    }
}
