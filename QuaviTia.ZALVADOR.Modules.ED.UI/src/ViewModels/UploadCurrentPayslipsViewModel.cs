/*
 * Drives the wizard step that summarises current-period payslips for the chosen employees and
 * collects how they should be published: immediately, on a selected date, or by uploading to
 * online services. Initialise reads company period details and stores the navigation arguments.
 * The base grid class then runs the load function, which fetches payslip summaries and checks
 * employee email addresses, and the loaded action, which fills AllItems. The three publish options
 * clear one another when switched on, and their setters copy each choice into UploadPayslipsArgs,
 * which later steps read. IsValid and IsPropertyValid judge the choice from those same flags and
 * PublishDate.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.Workflow;
using Common.Services.Extensions;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using UK.Payroll.Common.Theme;
#endregion

namespace ED.UI.ViewModels
{
    /// <summary>
    /// Upload current payslips view model.
    /// </summary>
    public class UploadCurrentPayslipsViewModel : SingleGridViewModel<PayslipSummaryWrapper, PayslipSummaryDTO, NofiltersEnum>
    {
        #region Fields
        /// <summary>
        /// Gives access to company, employee, portal and online-services operation groups; every
        /// server call in this class goes through it.
        /// </summary>
        private readonly IExportDocumentsAppService _payslipsService;
        /// <summary>
        /// Created on first read by InvalidPayslips, so readers never see null; the load function
        /// and the dialog callback replace it wholesale.
        /// </summary>
        private ObservableCollection<string> _invalidPayslips;
        private readonly IDialogService _dialogService;
        private readonly INavigationService _navigationService;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialises a new instance of the UploadCurrentPayslipsViewModel class.
        /// </summary>
        /// <param name="ns"></param>
        /// <param name="payslipService"></param>
        /// <param name="ds"></param>
        public UploadCurrentPayslipsViewModel(INavigationService ns, IExportDocumentsAppService payslipService, IDialogService ds) : base(ns,false)
        {
            _navigationService = ns;
            _payslipsService = payslipService;
            _dialogService = ds;
            // Both commands run their actions without a can-execute check, so the view can invoke
            // them at any time once constructed.
            PrintSummaryCommand = new RelayCommand(PrintSummary);
            VisitPortalCommand = new RelayCommand(VisitPortal);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the argumentsused to navigate to the current payslips.
        /// </summary>
        public StageCurrentViewModelArgs UploadPayslipsArgs { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Initialises the view model.
        /// </summary>
        /// <typeparam name="A"></typeparam>
        /// <param name="view"></param>
        /// <param name="args"></param>
        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            EnableValidation(false);          

            // If args is not a StageCurrentViewModelArgs this is null, and every publish-option
            // setter and the load function dereference it, so callers must pass that type.
            UploadPayslipsArgs = args as StageCurrentViewModelArgs;

            // Get the company details.
            IResult<CompanyDTO> companyDetails = _payslipsService.CompanyOperations.GetCompanyDetails();
            // On failure or missing data the four period properties keep their previous values
            // (null on first use), so PayslipSummary formats with blanks and PrintSummary leaves
            // out the process period.
            if(companyDetails.Validation.Succeeded && companyDetails.Data != null)
            {
                CurrentProcessDate = companyDetails.Data.CurrentProcessDate;
                CurrentTaxMonth = companyDetails.Data.CurrentTaxMonth;
                CurrentTaxWeek = companyDetails.Data.CurrentTaxWeek;
                CompanyName = companyDetails.Data.CompanyName;
            }
            GeneralValidationFailureText = ResourceHelper.GetString("GeneralUploadValidationText");
            // Detached again in OnClosed; it keeps CanClose in step with IsBusy.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Owner passed to the dialog service for the no-payslips message; stays null until
        /// SetParent is called, so the view should call it before the load runs.
        /// </summary>
        private IView _parent;

        // This allows us to pass in the parent view so that when we display the error message
        // it doesn't take over the wizard.
        public void SetParent(IView parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Bindable window style for the hosting view, starting as a normal single-border window.
        /// </summary>
        private WindowStyle _windowStyle = WindowStyle.SingleBorderWindow;
        public WindowStyle WindowStyle
        {
            get { return _windowStyle; }
            set { Set(() => WindowStyle, ref _windowStyle, value); }
        }

        /// <summary>
        /// Initialises the data load function.
        /// </summary>
        /// <returns></returns>
        protected override Func<DataServiceResult<IEnumerable<PayslipSummaryWrapper>>> InitialiseDataLoadFunction()
        {
            // The returned delegate is run by the base class, and its result is handed to the
            // action from InitialiseDataLoadedAction; it also sets the busy flags that the loaded
            // action later clears.
            return () =>
            {
                PleaseWaitText = ResourceHelper.GetString("LoadingEmployeesWaitText");
                IsProcessing = IsBusy = true;
                var wrappers = Enumerable.Empty<PayslipSummaryWrapper>();
                // Requests summaries only for the employee numbers carried in the navigation
                // arguments.
                var result = _payslipsService.ManageEmployeeOperations.GetPayslipSummaryFigures(UploadPayslipsArgs.EmployeeNumbers.ToArray());
                if (result.Success() && result.Data.Any())
                {
                    // Wrappers are built only when the call succeeded and returned rows; otherwise
                    // the empty sequence stays and the else branch below runs.
                    wrappers = WrapperFactory.WrapObjects<PayslipSummaryWrapper, PayslipSummaryDTO>(result.Data);
                }
                

                // A failed call, or a successful one with no rows, both take the else branch.
                if (result.Success() && wrappers.Any())
                {

                    // check for a duplicate email address
                    IEnumerable<OnlineReportsEmployeeWrapper> employeeWrappers = WrapperFactory.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>(
                                    _payslipsService.ManageEmployeeOperations.GetOnlineReportsEmployees(null, false).Data);

                    // Duplicates must be marked before the message lists are built below, because
                    // the message helpers read the flags these calls set on each wrapper.
                    EmailHelper.FindDuplicateEmailAddresses(EmailHelper.BuildEmailList(employeeWrappers), employeeWrappers);
                    EmailHelper.FindInvalidEmailAddresses(employeeWrappers);
                    
                    // Union drops repeated text, so a message produced by both the duplicate and
                    // format checks appears once; the setter raises no change notification, which
                    // ViewHasLoaded covers.
                    InvalidPayslips =
                            new ObservableCollection<string>(
                                    EmailHelper.GetDuplicateErrorMessages(employeeWrappers)
                                        .Union(EmailHelper.GetInvalidFormatErrorMessages(employeeWrappers)));
                    
                    // Only employees who are still current (no work end date) and are in this
                    // upload count; a duplicate on a leaver or on someone outside the selection
                    // leaves the flag false.
                    UploadPayslipsArgs.HasDuplicateEmailAddresses = employeeWrappers.Any(
                            x =>
                                    x.HasDuplicateEmailAddress
                                    && x.WorkEndDate == null
                                    && UploadPayslipsArgs.EmployeeNumbers.Contains(x.Reference));

                    // Passes false through the IsValid setter to the base class; the overridden
                    // getter below still derives its value from the publish options.
                    if (InvalidPayslips.Any())
                    {
                        IsValid = false;
                    }

                }
                else
                {
                    // Asks the user with OK and Cancel; on Cancel nothing further happens and the
                    // load still returns the empty wrappers built above.
                    _dialogService.ShowMessage(_parent,
                        new QuestionMessageArgs(ResourceHelper.GetString("UnexpectedErrorCaption"),
                            ResourceHelper.GetString("CurrentPayslips.NoPayslips"),
                            (ma) =>
                            {
                                if (ma.Result == MessageResultEnum.OK)
                                {
                                    // After opening the employee management view, the callback
                                    // repeats the summary fetch and email checks itself, because
                                    // the load delegate has already returned by the time the user
                                    // answers.
                                    _navigationService.ShowViewModel<ManageEmployeesViewModel>(null, true, false);
                                    var res =
                                       _payslipsService.ManageEmployeeOperations.GetPayslipSummaryFigures(
                                           UploadPayslipsArgs.EmployeeNumbers.ToArray());

                                    // Unlike the first path, this wraps whatever data comes back
                                    // without checking success or emptiness.
                                    var wrps = WrapperFactory.WrapObjects<PayslipSummaryWrapper, PayslipSummaryDTO>(res.Data);

                                    // check for a duplicate email address
                                    IEnumerable<OnlineReportsEmployeeWrapper> employeeWrappers = WrapperFactory.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>(
                                        _payslipsService.ManageEmployeeOperations.GetOnlineReportsEmployees(res.Data.Select(e => e.Reference).ToArray(), false).Data);

                                    // Same order as the main path: mark duplicates and bad formats
                                    // first, then build the messages from those marks.
                                    EmailHelper.FindDuplicateEmailAddresses(EmailHelper.BuildEmailList(employeeWrappers), employeeWrappers);
                                    EmailHelper.FindInvalidEmailAddresses(employeeWrappers);

                                    // Here any duplicate among the fetched employees sets the
                                    // flag, with no leaver or selection filter, since the fetch
                                    // was already limited to the returned references.
                                    UploadPayslipsArgs.HasDuplicateEmailAddresses = employeeWrappers.Any(x => x.HasDuplicateEmailAddress);

                                    InvalidPayslips =
                                        new ObservableCollection<string>(
                                            EmailHelper.GetDuplicateErrorMessages(employeeWrappers)
                                                .Union(EmailHelper.GetInvalidFormatErrorMessages(employeeWrappers)));
                                    // Sets the grid directly, bypassing the loaded action, which
                                    // only sees the empty result from the first attempt.
                                    AllItems = new ObservableCollection<PayslipSummaryWrapper>(wrps);
                                }

                            }, MessageBoxButton.OKCancel));
                }
                // Carries the first call's validation and either the wrapped rows or an empty
                // sequence, never null.
                return new DataServiceResult<IEnumerable<PayslipSummaryWrapper>>(result.Validation, wrappers);
            };
        }

        /// <summary>
        /// Initialises the data load completed action.
        /// </summary>
        /// <returns></returns>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PayslipSummaryWrapper>>>> InitialiseDataLoadedAction()
        {
            return (r) =>
            {
                // Only a completed run fills the grid; any other state leaves AllItems unchanged
                // but still clears the busy flags below.
                if (r.State == AsyncProcessorState.Completed)
                {
                    // A null result yields an empty collection, so PayslipSummary and
                    // BuildSummaryReportEmployeeList see a non-null list after a completed load.
                    AllItems = r.Result != null
                        ? new ObservableCollection<PayslipSummaryWrapper>(r.Result.Data)
                        : new ObservableCollection<PayslipSummaryWrapper>();
                }
                // Changing IsBusy fires OnPropertyChanged, which recomputes CanClose.
                IsBusy = IsProcessing = false;
            };
        }

        /// <summary>
        /// View has loaded.
        /// </summary>
        /// <param name="view"></param>
        public override void ViewHasLoaded(IView view)
        {
            // InvalidPayslips is assigned without a notification, so these raises make bindings
            // pick up the list built during loading.
            RaisePropertyChanged(() => InvalidPayslips);
            RaisePropertyChanged(() => ShowInvalidPayslips);
        }

        /// <summary>
        /// Filter the observable collection.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        protected override Func<IEnumerable<PayslipSummaryWrapper>, IEnumerable<PayslipSummaryWrapper>> Filter(
            NofiltersEnum filter, object tag = null)
        {
            // There is no filtering; the grid shows every loaded item as is.
            return (l) => l;
        }

        /// <summary>
        /// View model closed.
        /// </summary>
        public override void OnClosed()
        {
            // Removes the handler attached in Initialise before the base class closes the view
            // model.
            PropertyChanged -= OnPropertyChanged;
            base.OnClosed();
        }

        /// <summary>
        /// Show the upload to online services option.
        /// </summary>
        /// <returns></returns>
        public bool ShowUploadToOnlineServices
        {
            // The online-services option is offered only when the product licence flag on
            // ProductIdentifier.Instance is off.
            get { return !ProductIdentifier.Instance.CakeHRLicensed; }
        }

        /// <summary>
        /// The field to indicate whether we should publish on a selected date.
        /// </summary>
        public bool PublishOnSelectedDate
        {
            get { return _publishOnSelectedDate; }
            set
            {
                Set("PublishOnSelectedDate", ref _publishOnSelectedDate, value);
                // Switching this on clears the date and turns the other two options off; their own
                // setters run in turn and write false into the arguments. Switching it off changes
                // nothing else.
                if (_publishOnSelectedDate)
                {
                    PublishDate = null;
                    PublishImmediately = false;
                    UploadToOnlineServices = false;
                }
                // Copied to the navigation arguments on every set, on or off, so later wizard
                // steps see the choice.
                UploadPayslipsArgs.PublishOnSelectedDate = value;
                RaisePropertyChanged("FinishButtonText");
                RaisePropertyChanged("PublishDate");
                // IsValid is computed, so it must be raised by hand after any input it reads
                // changes.
                RaisePropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// The field to indicate whether we should publish immediately or not.
        /// </summary>
        public bool PublishImmediately
        {
            get { return _publishImmediately; }
            set
            {
                Set("PublishImmediately", ref _publishImmediately, value);
                if (_publishImmediately)
                {
                    // Fills the date with the current time, which falls before MinDate, so
                    // PublishDateIsInPast becomes true; IsValid still holds because
                    // PublishImmediately alone satisfies it, and IsPropertyValid only reports the
                    // date when PublishOnSelectedDate is set.
                    PublishDate = DateTime.Now;
                    UploadToOnlineServices = false;
                }
                UploadPayslipsArgs.PublishImmediately = value;
                RaisePropertyChanged("FinishButtonText");
                RaisePropertyChanged("PublishDate");
                RaisePropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Gets or sets whether the PAYDATA files should be automatically uploaded. 
        /// </summary>
        public bool UploadToOnlineServices
        {
            get { return _uploadToOnlineServices; }
            set
            {
                Set("UploadToOnlineServices", ref _uploadToOnlineServices, value);
                // Turning this on clears the date and PublishImmediately; PublishOnSelectedDate is
                // left as it is.
                if (_uploadToOnlineServices)
                {
                    PublishDate = null;
                    PublishImmediately = false;
                }
                UploadPayslipsArgs.UploadToOnlineServices = value;
                RaisePropertyChanged("FinishButtonText");
                RaisePropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current payslips are valid.
        /// </summary>
        public bool PayslipsAreValid
        {
            // True only with no email problems and at least one loaded item; a null AllItems gives
            // false.
            get { return !InvalidPayslips.Any() && AllItems != null && AllItems.Any(); }
        }

        /// <summary>
        /// Gets the minimum date that can be entered.
        /// </summary>
        public DateTime? MinDate
        {
            // The earliest allowed publish date is midnight tomorrow, e.g. today the 10th gives
            // the 11th at 00:00.
            get { return DateTime.Today.AddDays(1d); }
        }

        /// <summary>
        /// Gets a summary of the current payslips to upload.
        /// </summary>
        public string PayslipSummary
        {
            get
            {
                var result = string.Empty;

                // Before the first load AllItems is null and the summary is empty text.
                if (AllItems != null)
                {
                    // Check for there being one employee.
                    result = AllItems.Count == 1
                        ? string.Format(ResourceHelper.GetString("CurrentPayslips.SummaryOneEmployee"),
                            CurrentTaxWeek, CurrentTaxMonth)
                        : string.Format(ResourceHelper.GetString("CurrentPayslips.Summary"), AllItems.Count,
                            CurrentTaxWeek, CurrentTaxMonth);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the EDTI module name.
        /// </summary>
        public string ModuleName
        {
            get
            {
                // This and the similar text properties below pick one of two resource strings by
                // the same product licence flag.
                return ProductIdentifier.Instance.CakeHRLicensed
                    ? ResourceHelper.GetString("CakeHRModuleName")
                    : ResourceHelper.GetString("ModuleName");
            }
        }

        /// <summary>
        /// Gets the help id to use when redirecting.
        /// </summary>
        public string HelpRedirect
        {
            get
            {
                return ProductIdentifier.Instance.CakeHRLicensed
                    ? ResourceHelper.GetString("Help.CakeHR.CurrentPayslips.RedirectId")
                    : ResourceHelper.GetString("Help.SageHelpCentre.OnlinePayslips.RedirectId");
            }
        }

        /// <summary>
        /// Gets the visit portal title.
        /// </summary>
        public string VisitPortalText
        {
            get
            {
                return ProductIdentifier.Instance.CakeHRLicensed
                    ? ResourceHelper.GetString("Cake.Setup.VisitPortalTitle")
                    : ResourceHelper.GetString("VisitPortalHeading");
            }
        }

        /// <summary>
        /// Company name.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// The curent process date.
        /// </summary>
        public DateTime? CurrentProcessDate { get; set; }

        private DateTime? _publishDate;
        /// <summary>
        /// Gets or sets the publish date.
        /// </summary>
        [MethodValidation]
        public DateTime? PublishDate
        {
            get { return _publishDate; }
            set
            {
                // The value is also written to the arguments, and the two helper properties are
                // raised for the date validation.
                Set(()=>PublishDate, ref _publishDate, value);
                UploadPayslipsArgs.PublishDate = value;
                RaisePropertyChanged("PublishDateIsPopulated");
                RaisePropertyChanged("PublishDateIsInPast");
            }
        }

        /// <summary>
        /// The current tax week.
        /// </summary>
        public short? CurrentTaxWeek { get; set; }

        /// <summary>
        /// The current tax month.
        /// </summary>
        public short? CurrentTaxMonth { get; set; }

        private string _pleaseWaitText;
        /// <summary>
        /// Gets or sets the please wait text.
        /// </summary>
        public string PleaseWaitText
        {
            get { return _pleaseWaitText; }
            set { Set(()=>PleaseWaitText, ref _pleaseWaitText, value); }
        }

        private bool _canClose;
        public bool CanClose
        {
            get { return _canClose; }
            set { Set(()=>CanClose, ref _canClose, value); }
        }

        private bool _isUploading;
        public bool IsUploading
        {
            get { return _isUploading; }
            set { Set(()=>IsUploading, ref _isUploading, value); }
        }

        public bool ShowInvalidPayslips
        {
            // A count above zero shows the invalid payslip list; the getter never sees null
            // because InvalidPayslips creates the collection on demand.
            get { return InvalidPayslips.Count > 0; }
        }

        public string InvalidPayslipsHeading
        {
            get
            {
                var heading = string.Empty;
                // For two messages the heading template is formatted with 2; with none the heading
                // is empty text.
                if (InvalidPayslips.Count > 0)
                {
                    heading = ResourceHelper.GetString("InvalidPayslipsHeading");
                    heading = string.Format(heading, InvalidPayslips.Count);
                }
                return heading;
            }
        }

        public ObservableCollection<string> InvalidPayslips
        {
            get
            {
                // Lazy creation means the UI can bind before any load has run.
                if(_invalidPayslips == null)
                {
                    _invalidPayslips = new ObservableCollection<string>();
                }
                return _invalidPayslips;
            }
            set { _invalidPayslips = value; }
        }

        /// <summary>
        /// Gets the finish button text.
        /// </summary>
        public string FinishButtonText
        {
            // The button reads as upload when online services are chosen, and as publish for
            // either publish option or none.
            get { return UploadToOnlineServices ? ResourceHelper.GetString("UploadButtonText") : ResourceHelper.GetString("PublishButtonText"); }
        }

        /// <summary>
        /// Visit portal description.
        /// </summary>
        public string VisitPortalDescription
        {
            get
            {
                return ProductIdentifier.Instance.CakeHRLicensed
                    ? ResourceHelper.GetString("CakeHRVisitPortalDescription")
                    : ResourceHelper.GetString("VisitPortalDescription");
            }
        }

        /// <summary>
        /// Gets the info description.
        /// </summary>
        public string InfoDescription
        {
            get
            {
                return ProductIdentifier.Instance.CakeHRLicensed
                    ? ResourceHelper.GetString("CurrentPayslips.CakeHRInfoDescription")
                    : ResourceHelper.GetString("CurrentPayslips.InfoDescription");
            }
        }

        /// <summary>
        /// Gets the print summary command.
        /// </summary>
        public ICommand PrintSummaryCommand { get; private set; }

        /// <summary>
        /// Gets the visit portal command.
        /// </summary>
        public ICommand VisitPortalCommand { get; private set; }

        /// <summary>
        /// Print the summary dialog.
        /// </summary>
        private void PrintSummary()
        {
            var args = new PrintSummaryArguments();
            // TotalPayslipsCount reads AllItems.Count directly, so this command expects the load
            // to have set AllItems.
            var report = new OnlinePayslipsSummaryReport
            {
                SummaryCreated = DateTime.Now,
                Employees = BuildSummaryReportEmployeeList(),
                TotalPayslipsCount = AllItems.Count
            };

            // Employer name and process period are added only when both tax week and month were
            // loaded from the company details.
            if (CurrentTaxMonth != null && CurrentTaxWeek != null)
            {
                report.EmployerName = CompanyName;
                report.ProcessPeriod = string.Format(
                    ResourceHelper.GetString("PrintSummaryProcessPeriodText"),
                    CurrentTaxWeek,
                    CurrentTaxMonth);
            }

            // The built flow document is handed to the print summary view model through its
            // arguments.
            var flowDocument = PayslipsSummaryReportBuilder.Build(report);
            args.Document = flowDocument;
            ShowViewModel<PrintSummaryViewModel, PrintSummaryArguments>(args);
        }

        /// <summary>
        /// Build the list of employees for the summary report.
        /// </summary>
        /// <returns></returns>
        private List<string> BuildSummaryReportEmployeeList()
        {
            if (AllItems != null)
            {
                var res = new List<string>();
                var template = ResourceHelper.GetString("PrintSummaryCurrentEmployeeText");
                // Each employee becomes one line from the same template, in grid order; a null
                // AllItems gives an empty list.
                res.AddRange(AllItems.Select(item => string.Format(template, item.FullName)));
                return res;
            }
            return new List<string>();
        }

        /// <summary>
        /// Visit employer portal.
        /// </summary>
        private void VisitPortal()
        {
            // The portal launch goes through a different service operation group depending on the
            // licence flag.
            if (ProductIdentifier.Instance.CakeHRLicensed)
                _payslipsService.CakeServiceOperations.LaunchEmployerPortal();
            else
                _payslipsService.PayslipsServiceOperations.LaunchEmployerPortal();
        }

        /// <summary>
        /// Check whether the property is valid.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public override string IsPropertyValid(string propertyName)
        {
            // The name is compared case-insensitively by lowering it, so "PublishDate" and
            // "publishdate" both match; every other property is always valid.
            if (propertyName.ToLower() == "publishdate")
            {
                // A missing date is reported before a past date, so with no date only the first
                // message appears; both checks apply only when publishing on a selected date.
                if (PublishOnSelectedDate && !PublishDateIsPopulated)
                    return ResourceHelper.GetString("NoDateEntered");
                if (PublishOnSelectedDate && PublishDateIsInPast)
                    return ResourceHelper.GetString("PublishDateIsInPast");
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets whether the published date has been populated.
        /// </summary>
        private bool PublishDateIsPopulated
        {
            // Used both by validation and by IsValid; raised from the PublishDate setter so
            // bindings refresh.
            get { return PublishDate != null; }
        }

        /// <summary>
        /// Gets whether the publish date is in the past.
        /// </summary>
        private bool PublishDateIsInPast
        {
            // Compares with the lifted nullable operator: a null date gives false, and a date
            // earlier than tomorrow's midnight, such as today at noon, gives true.
            get { return MinDate > PublishDate; }
        }

        /// <summary>
        /// Gets and sets whether the wizard contents is valid.
        /// </summary>
        public override bool IsValid
        {
            // And binds tighter than or, so either of the first two flags suffices alone, while
            // the selected-date option also needs a date from tomorrow on; with all three off the
            // result is false.
            get { return PublishImmediately || UploadToOnlineServices || PublishOnSelectedDate && PublishDateIsPopulated && !PublishDateIsInPast; }
            // The value set here goes to the base class only; the getter above does not read it.
            set { base.IsValid = value; }
        }

        /// <summary>
        /// Handle property changed events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to IsBusy are handled; the name match ignores case.
            if (string.Compare(e.PropertyName, "IsBusy", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Closing is allowed whenever no upload is in progress, recomputed each time the
                // busy flag changes.
                CanClose = !IsUploading;
            }
        }

        private bool _uploadToOnlineServices;
        private bool _publishImmediately;
        private bool _publishOnSelectedDate;
        #endregion

        private void OnMessageClosed(object sender, EventArgs args)
        {
            // Only senders of the message helper type are handled; anything else is ignored.
            UploadPayslipsMessageHelper helper = sender as UploadPayslipsMessageHelper;
            if (helper != null)
            {
                // A log that exists and succeeded closes the whole wizard; the close callback does
                // nothing further.
                if (helper.Log != null && helper.Log.Succeeded)
                {
                    // close the whole wizard
                    RequestCloseAction(v => 
                    { return; }
                    );
                }
                // The handler detaches itself after one call, so each helper raises into this view
                // model at most once.
                helper.MessageClosed -= OnMessageClosed;
            }
        }
    }
}
