/*
 * Drives a stepped wizard for uploading historical payslips, with date range, employee selection
 * and upload summary stages, and hosts each stage's view model in one window through a local
 * navigation service. The constructor resolves those stage view models up front so their
 * properties can be read as the user moves forward. ProcessStep copies the chosen dates and
 * employees into the shared Args object, and ShowStage then resolves and displays the stage.
 * Initialise must run before any stepping, because it creates the navigation service, selects the
 * first step and subscribes to each stage's IsBusy. OnSave runs the upload off the UI thread and
 * then shows a result message, and closing that message can close the window.
 */
using System.Linq;
using System.Windows;
using System.Threading.Tasks;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.UI.Steps;
using Common.UI.ViewModel.Extensions;
using Common.Workflow.WorkflowModel;
using Common.Workflow.Workflows;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using UK.Payroll.Common.Theme;

namespace ED.UI.ViewModels
{
    public class UploadHistoricalPayslipsWorkflowViewModel : StepManagerBaseViewModel<StageEnum>
    {
        #region declaration
        private INavigationService _localNavService;
        private readonly IViewProvider _viewProvider;
        private readonly IViewLookupService _viewLookupService;
        private readonly IViewModelLocator _locator;
        private readonly Workflow _workflow;
        private readonly IExportDocumentsAppService _payslipsService;
        private readonly SelectDateRangeViewModel _selectDateRangeVM;
        private readonly SelectEmployeesViewModel _selectEmployeesVM;
        private readonly UploadSummaryViewModel _uploadSummaryVM;
        /// <summary>
        /// This is true from Initialise until the first forward move into SelectEmployees, so that
        /// stage reloads its data on its first visit after the window opens.
        /// </summary>
        bool ScreenReOpened;
        private IStageViewModelBase _currentStageViewModel;
        private StageViewModelArgs _args;
        private int _helpId = 10605;
        /// <summary>
        /// OnSave switches the style to None while uploading and restores this value afterwards.
        /// </summary>
        private WindowStyle _windowStyle = WindowStyle.SingleBorderWindow;
        #endregion

        #region workflow
        public UploadHistoricalPayslipsWorkflowViewModel(INavigationService ns
                                                        , IViewProvider viewProvider
                                                        , IViewModelLocator locator
                                                        , IViewLookupService viewLookupService
                                                        , IExportDocumentsAppService payslipsService) : base(ns)
        {
            _viewProvider = viewProvider;
            _locator = locator;
            _viewLookupService = viewLookupService;
            // GetStageForStep later searches this workflow's Stages to map each step to its Stage
            // object.
            _workflow = PredefinedWorkflows.Instance[WorkflowEnum.UploadHistoricalPayslips.Description()];
            _payslipsService = payslipsService;
            
            // Each view model is resolved by a naming convention through GetViewModelForStage. A
            // field stays null if no type or no ViewModelBase is found, which is why every later
            // use checks for null.
            _selectDateRangeVM = GetViewModelForStage(StageEnum.SelectDateRange) as SelectDateRangeViewModel;
            _selectEmployeesVM = GetViewModelForStage(StageEnum.SelectEmployees) as SelectEmployeesViewModel;
            _uploadSummaryVM = GetViewModelForStage(StageEnum.UploadSummary) as UploadSummaryViewModel;
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // The service is built around this view and must exist before ShowStage runs, because
            // ShowStage sends each stage through it.
            _localNavService = new SingleWindowNavigationService(View, _viewProvider, _locator, _viewLookupService);
            _localNavService.ShowViewModel<SelectDateRangeViewModel, StageEnum>(StageEnum.SelectDateRange, VisualTreeHelpers.GetParentView(View), true);

            ScreenReOpened = true;

            // This is the first step, or null if Steps is empty; with no step, ShowBack, ShowNext
            // and ShowUploadPayslips all report false.
            CurrentStep = Steps.FirstOrDefault();
            HookUpStageEventHandlers();
        }

        protected override void OnViewActivated()
        {
            base.OnViewActivated();
        }

        protected override void ProcessStep()
        {
            // Args reaches the stage view model through ShowStage, so it has to be updated before
            // the stage is shown.
            Args.Stage = CurrentStage;

            // This is reset on every step, so only a forward entry into SelectEmployees can ask
            // for a reload; moving back never reloads.
            Args.ReloadData = false;

            if (Direction == DirectionEnum.Forward)
            {
                if (CurrentStep.Value == StageEnum.SelectEmployees)
                {
                    if (_selectDateRangeVM != null && CurrentStage != null)
                    {
                        Args.FromDate = _selectDateRangeVM.FromDate;
                        Args.ToDate = _selectDateRangeVM.ToDate;
                        // A reload happens when the window was just opened or when the date stage
                        // reports a change. For example, the first entry gives true even when
                        // ReloadDataRequired is false, and a later forward move with unchanged
                        // dates gives false.
                        Args.ReloadData = ScreenReOpened || _selectDateRangeVM.ReloadDataRequired;
                        ScreenReOpened = false;
                    }
                }

                if (CurrentStep.Value == StageEnum.UploadSummary)
                {
                    if (_selectEmployeesVM != null && CurrentStage != null)
                    {
                        // The full list is passed, selected or not; the summary stage and
                        // UploadPayslips each filter on IsSelected.
                        Args.Employees = _selectEmployeesVM.AllItems;
                    }
                }
            }

            // This also runs for backward moves, redisplaying the earlier stage with Args as they
            // stand.
            ShowStage();
        }

        public override bool CanMoveNext
        {
            get
            {
                // Next is never offered from the last step; finishing goes through OnSave instead.
                if (CurrentStep == LastStep)
                {
                    return false;
                }

                var viewModel = CurrentStageViewModel as ViewModelBase;
                // A stage view model that is missing or is not a ViewModelBase does not block
                // Next; otherwise its IsValid decides.
                return viewModel == null || viewModel.IsValid;
            }
        }

        protected override async void OnSave()
        {
            // While the upload runs, IsProcessing also sets IsBusy, and the bound style is None,
            // which in WPF means no title bar.
            IsProcessing = true;
            WindowStyle = WindowStyle.None;
            // UploadPayslips makes blocking service calls, so it runs on a thread-pool thread, and
            // the code after the await resumes on the UI context.
            var response = await System.Threading.Tasks.Task.Run(() => UploadPayslips());
            IsProcessing = false;
            WindowStyle = WindowStyle.SingleBorderWindow;

            var msgHelper = new UploadPayslipsMessageHelper(_payslipsService);
            msgHelper.MessageClosed += OnMessageClosed;

            // The help link is chosen in order: if the first validation entry is a CompanyError,
            // company-error help is used; if there are any other entries, error-details help is
            // used; with no entries or a null list, OK help is used. Only the first entry is
            // checked, so a CompanyError in second place takes the error-details branch.
            if (response.Validation != null && response.Validation.FirstOrDefault() != null && response.Validation.FirstOrDefault().ResultType == ValidationResultType.CompanyError)
            {
                msgHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlineDocs.CompanyError.RedirectId");
            }
            else if (response.Validation != null && response.Validation.Any())
            {
                msgHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlinePayslips.ErrorDetails");
            }
            else
            {
                msgHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlinePayslips.OkDetails");
            }

            // The helper raises MessageClosed, and OnMessageClosed decides whether the window
            // closes.
            msgHelper.ShowMessage(View, response.Validation);
        }
        #endregion

        #region properties 

        public int HelpId
        {
            get { return _helpId; }
            set { Set("HelpId", ref _helpId, value); }
        }

        public WindowStyle WindowStyle
        {
            get { return _windowStyle; }
            set { Set(() => WindowStyle, ref _windowStyle, value); }
        }

        public string HelpRedirect
        {
            // The product licence flag picks between two resource keys, and the same switch recurs
            // in the text properties below.
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("Help.CakeHR.HistoricalPayslips.RedirectId") : ResourceHelper.GetString("Help.HistoricalPayslips.RedirectId"); }
        }

        public string ModuleName
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName"); }
        }

        public string HistoricalPayslipsSubTitle
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("HistoricalCakeHRPayslipsSubTitle") : ResourceHelper.GetString("HistoricalPayslipsSubTitle"); }
        }

        public string FinishButtonText
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("PublishButtonText") : ResourceHelper.GetString("UploadButtonText"); }
        }

        public Stage CurrentStage
        {
            // This is recomputed on every read and is null when there is no current step or no
            // stage matches.
            get { return GetStageForStep(CurrentStep); }
        }

        /// <summary>
        /// Whenever a step is current, exactly one of ShowNext and ShowUploadPayslips is true; with
        /// no step, all three properties are false.
        /// </summary>
        public bool ShowBack { get { return CurrentStep != null && CurrentStep != FirstStep; } }

        public bool ShowNext { get { return CurrentStep != null && CurrentStep != LastStep; } }

        public bool ShowUploadPayslips { get { return CurrentStep != null && CurrentStep == LastStep; } }

        public IStageViewModelBase CurrentStageViewModel
        {
            get { return _currentStageViewModel; }
            set 
            {
                // Set returns true only when the reference actually changes, and only then are the
                // navigation properties re-raised.
                if(Set(() => CurrentStageViewModel, ref _currentStageViewModel, value)) 
                { 
                    RaiseNavEvents();
                }
            }
        }

        public StageViewModelArgs Args
        {
            // Args is created lazily on the first read, and under the licence flag notifications
            // start suppressed. UploadPayslips sends SuppressNotifications to the service.
            get { return _args ?? (_args = new StageViewModelArgs(){SuppressNotifications = ProductIdentifier.Instance.CakeHRLicensed}); }
            set { _args = value; }
        }

        public override bool IsProcessing
        {
            get
            {
                return base.IsProcessing;
            }
            set
            {
                // The write is skipped when the value is unchanged; on a change, base.IsProcessing
                // and IsBusy are set together so busy state follows processing.
                if (value != base.IsProcessing)
                {
                    IsBusy = base.IsProcessing = value;
                }
            }
        }

        #endregion

        #region Workflow helper methods

        private Stage GetStageForStep(StepWrapper step)
        {
            Stage stage = null;

            if (step != null)
            {
                // The step's Description is matched against each stage type's description,
                // ignoring case. The first match wins, and no match yields null.
                stage = _workflow.Stages.FirstOrDefault(s => string.Compare(s.StageType.Description(), step.Description, System.StringComparison.InvariantCultureIgnoreCase) == 0);
            }

            return stage;
        }

        private ViewModelBase GetViewModelForStage(StageEnum stage)
        {
            // This returns null when no type by that name exists; otherwise it returns the
            // locator's result cast to ViewModelBase, which is null if the object is not one.
            return GetViewModelTypeForStage(stage) != null ? _locator.Resolve(GetViewModelTypeForStage(stage)) as ViewModelBase : null;
        }

        private System.Type GetViewModelTypeForStage(StageEnum stage)
        {
            // The full type name is built from the stage description plus a ViewModel suffix. With
            // no assembly name given, Type.GetType searches only the executing assembly and
            // mscorlib, so stage view models must sit in this assembly and namespace.
            return System.Type.GetType("ED.UI.ViewModels." + stage.Description() + "ViewModel");
        }

        private void ShowStage()
        {
            // Clearing first makes the later assignment always count as a change in Set, so the
            // navigation properties are raised even if the locator returns the same instance. It
            // also leaves no stale stage when resolution finds nothing.
            CurrentStageViewModel = null;

            var localViewModelType = typeof(UploadHistoricalPayslipsWorkflowViewModel);

            // The resolver looks within this class's assembly and namespace. A null result leaves
            // CurrentStageViewModel null, so CanMoveNext depends only on whether this is the last
            // step.
            var vmType = StageViewModelTypeResolver.Resolve(Args.Stage, localViewModelType.Assembly.FullName, localViewModelType.Namespace);
            if (vmType != null)
            {
                CurrentStageViewModel = _locator.Resolve(vmType) as IStageViewModelBase;
                // Args is handed to the shown view model, and the view is displayed through the
                // local navigation service.
                this.ShowViewModelEx(vmType, Args, _localNavService, true);
            }
        }

        private void RaiseNavEvents()
        {
            // Each of these properties depends on CurrentStep or the current stage view model, so
            // all are re-raised together.
            RaisePropertyChanged(() => CanMoveNext);
            RaisePropertyChanged(() => CanMoveBack);
            RaisePropertyChanged(() => ShowBack);
            RaisePropertyChanged(() => ShowNext);
            RaisePropertyChanged(() => ShowUploadPayslips);
        }

        IResult UploadPayslips()
        {
            // This runs on a background thread from OnSave, and both settings fall back to empty
            // strings when their keys are absent.
            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();
            // get selected employee references
            var references = Args.Employees.Where(f => f.IsSelected).Select(e => e.Reference).ToArray();
            // The DTO carries the date range and the selected employee references gathered in
            // ProcessStep, plus the licence and notification flags.
            var response = _payslipsService.PayslipsServiceOperations.UploadHistoricalPayslips(new UploadDTO()
            {
                SageAccountNumber = settingsService.Get("CustomerIdentifier", ""),
                PayrollSerialNumber = settingsService.Get("CallerSerialNumber", ""),
                StartDate = Args.FromDate,
                EndDate = Args.ToDate,
                EmployeeReferences = references,
                UseCake = ProductIdentifier.Instance.CakeHRLicensed,
                SuppressNotifications = Args.SuppressNotifications
            })
                ;
            return response;
        }

        private void OnMessageClosed(object sender, System.EventArgs args)
        {
            var msgHelper = sender as UploadPayslipsMessageHelper;
            if (msgHelper != null)
            {
                // The window closes only when the message's log reports success; on failure, or
                // when there is no log, it stays open.
                if (msgHelper.Log != null && msgHelper.Log.Succeeded)
                {
                    RequestCloseAction.Invoke(v=>{});
                }
                // Detaching here makes this handler run once for each helper, and OnSave creates a
                // new helper on every save.
                msgHelper.MessageClosed -= OnMessageClosed;
            }
        }

        private void HookUpStageEventHandlers()
        {
            // Each stage view model's IsBusy is forwarded to this view model's IsBusy, and a null
            // stage field is skipped.
            if (_selectDateRangeVM != null) _selectDateRangeVM.PropertyChanged += SelectDateRangeVmOnPropertyChanged;
            if (_selectEmployeesVM != null) _selectEmployeesVM.PropertyChanged += SelectEmployeesVmOnPropertyChanged;
            if (_uploadSummaryVM != null) _uploadSummaryVM.PropertyChanged += UploadSummaryVmOnPropertyChanged;
        }

        private void SelectDateRangeVmOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Only IsBusy changes are forwarded; other property changes are ignored.
            if (args != null && args.PropertyName == "IsBusy") SetIsBusyProperty<SelectDateRangeViewModel>(sender);
        }
        private void SelectEmployeesVmOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args != null && args.PropertyName == "IsBusy") SetIsBusyProperty<SelectEmployeesViewModel>(sender);
        }

        private void UploadSummaryVmOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args != null && args.PropertyName == "IsBusy") SetIsBusyProperty<UploadSummaryViewModel>(sender);
        }

        private void SetIsBusyProperty<T>(object sender)
            where T : ViewModelBase
        {
            // A sender of another type is ignored rather than causing an exception.
            var viewModel = sender as T;
            if (viewModel != null)
            {
                IsBusy = viewModel.IsBusy;
            }
        }
        #endregion
    }
}
