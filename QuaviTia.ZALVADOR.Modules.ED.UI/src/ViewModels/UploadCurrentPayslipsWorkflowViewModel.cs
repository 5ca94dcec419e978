/*
 * Runs a wizard over a list of employee numbers that shows one stage view model per step inside
 * its own window, then deletes, saves and uploads payslip data through IExportDocumentsAppService.
 * Each step is matched to a workflow Stage by description, and the stage's view model type is
 * resolved and displayed through a window-local navigation service. The shared
 * StageCurrentViewModelArgs object carries data between stages and into the save. The upload and
 * email resolution view models are resolved at construction so their PropertyChanged events can
 * drive this wizard's busy state and navigation button properties. The local navigation service is
 * built in Initialise, so stages are shown only after that call, and OnClosed unhooks the
 * forwarded events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.View;
using ED.UI.Helpers;
using Common.Workflow.WorkflowModel;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.ViewModel.Extensions;
using Common.UI.Steps;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;
using Common.Workflow.Workflows;

namespace ED.UI.ViewModels
{
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    using Common.UI.Interfaces;

    using SDK.API.Interfaces;
    using SDK.API.Interfaces.Enumerations;
    using SDK.AppServices;

    using Result = SDK.AppServices.Result;

    public class UploadCurrentPayslipsWorkflowViewModel : StepManagerBaseViewModel<CurrentPayslipsStageEnum>
    {
        private readonly IViewProvider _viewProvider;
        private readonly IViewLookupService _viewLookupService;
        private readonly IViewModelLocator _locator;
        /// <summary>
        /// This holds the stage list for the upload workflow, fetched once; GetStageForStep
        /// searches it by description.
        /// </summary>
        private readonly Workflow _workflow;
        private readonly IExportDocumentsAppService _payslipsService;
        /// <summary>
        /// These are resolved up front so their events and UploadToOnlineServices can be read
        /// before the stage is shown, and they are null when the stage's type cannot be found.
        /// </summary>
        private readonly UploadCurrentPayslipsViewModel _uploadCurrentPayslipsVM;
        private readonly EmailResolutionViewModel _emailResolutionVM;

        private INavigationService _localNavService;

        public UploadCurrentPayslipsWorkflowViewModel(INavigationService ns, IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService,
            IExportDocumentsAppService payslipsService)
            : base(ns)
        {
            _viewProvider = viewProvider;
            // _locator must be assigned before the two GetViewModelForStage calls below, because
            // they resolve through it.
            _locator = locator;
            _viewLookupService = viewLookupService;
            _workflow = PredefinedWorkflows.Instance[CurrentPayslipsWorkflowEnum.UploadCurrentPayslips.Description()];
            _payslipsService = payslipsService;
            _uploadCurrentPayslipsVM = GetViewModelForStage(CurrentPayslipsStageEnum.UploadCurrentPayslips) as UploadCurrentPayslipsViewModel;
            _emailResolutionVM = GetViewModelForStage(CurrentPayslipsStageEnum.EmailResolution) as EmailResolutionViewModel;
        }

        #region Data Bound Properties

        private string _stepTitle;

        public string StepTitle
        {
            get
            {
                return _stepTitle;
            }
            set
            {
                Set(() => StepTitle, ref _stepTitle, value);
            }
        }

        private string _stepDescription;

        public string StepDescription
        {
            get
            {
                return _stepDescription;
            }
            set
            {
                Set(() => StepDescription, ref _stepDescription, value);
            }
        }

        #endregion

        #region Properties

        public int HelpId
        {
            get
            {
                // The resource key is built from the step value; for example, a value of
                // EmailResolution reads "HeaderInfo.EmailResolution.HelpId".
                return ResourceHelper.GetInt32(string.Format("HeaderInfo.{0}.HelpId", CurrentStep.Value));
            }
        }

        #endregion

        #region Overrides

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);
            // The as cast gives null when args is anything other than a List<int>, and
            // CallUploadPayslips later reads this list.
            Args.EmployeeNumbers = args as List<int>;
            // This is created after base.Initialise because it needs the View, so stage views are
            // shown within this wizard's window.
            _localNavService = new SingleWindowNavigationService(View, _viewProvider, _locator, _viewLookupService);
            CurrentStep = Steps.FirstOrDefault();
            HookUpStageEventHandlers();
            _uploadCurrentPayslipsVM.SetParent(View);
        }

        protected override void ProcessStep()
        {
            // The stage must be copied into Args before ShowStage, which resolves the stage's view
            // model type from Args.Stage.
            Args.Stage = CurrentStage;
            Args.ReloadData = false;
            ShowStage();
        }

        public override bool CanMoveNext
        {
            get
            {
                if (CurrentStep == LastStep)
                {
                    return false;
                }

                // && binds tighter than ||, so Next is allowed when no stage view model exists, or
                // when the stage is valid and email resolution is to be shown.
                return CurrentStageViewModel == null || CurrentStageViewModel.IsValid && Args.ShowEmailResolution;
            }
        }
        /// <summary>
        /// The delete, save and upload steps are chained in the written order, and an exception
        /// from any of them becomes an error result. The result is always shown, and the busy UI
        /// state is cleared only after that.
        /// </summary>
        protected override async void OnSave()
        {
            IResult result;
            try
            {
                result = await DeleteSelectedEmployees()
                    .Then(SaveAmendedEmployees)
                    .Then(CallUploadPayslips);
            }
            catch (Exception e)
            {
                // Wrapping the exception message as an error validation result lets ShowResult
                // report it the same way as a service error.
                result = new Result { Validation = new CommandResults { new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = e.Message } } };
            }

            ShowResult(result);

            SetUIState(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null title, description or wait text keeps the current value, so callers can change
        /// only the busy state.
        /// </summary>
        private void SetUIState(bool isBusy, string stepTitle = null, string stepDescription = null, string pleaseWaitText = null)
        {
            IsBusy = false;                             //To fix puting the busy indicator on top of the validation message.  See [Defect 29339]

            SetPleaseWaitText(pleaseWaitText);

            IsProcessing = IsBusy = isBusy;
            // While busy, the window can't be cancelled or closed, and its style drops the border
            // and caption.
            IsCancellable = CanClose = !isBusy;
            WindowStyle = isBusy ? System.Windows.WindowStyle.None : System.Windows.WindowStyle.SingleBorderWindow;
            StepTitle = stepTitle ?? StepTitle;
            StepDescription = stepDescription ?? StepDescription;
        }

        private void ShowResult(IResult result)
        {
            // The helper raises MessageClosed when the user dismisses the message, and
            // OnMessageClosed decides whether the wizard closes.
            var messageHelper = new UploadPayslipsMessageHelper(_payslipsService, Args.PublishStatus, Args.PublishDate);
            messageHelper.MessageClosed += OnMessageClosed;

            // The help link is chosen in this order: a first result of the invalid employer
            // reference type, then any other validation results, then a success link when there
            // are none.
            if (result.Validation?.FirstOrDefault()?.ResultType == ValidationResultType.UKPRInvalidEmployerReference)
            {
                messageHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlineDocs.CompanyError.RedirectId");
            }
            else if (result.Validation != null && result.Validation.Any())
            {
                messageHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlinePayslips.ErrorDetails");
            }
            else
            {
                messageHelper.HelpLinkId = ResourceHelper.GetString("Help.OnlinePayslips.OkDetails");
            }

            messageHelper.ShowMessage(View, result.Validation, false);
        }

        private void SetPleaseWaitText(string pleaseWaitText)
        {
            // Only the two known stage types have wait text, so other stages are left unchanged.
            if (pleaseWaitText == null)
                return;

            if (CurrentStageViewModel is UploadCurrentPayslipsViewModel)
            {
                (CurrentStageViewModel as UploadCurrentPayslipsViewModel).PleaseWaitText = pleaseWaitText;
            }

            if (CurrentStageViewModel is EmailResolutionViewModel)
            {
                (CurrentStageViewModel as EmailResolutionViewModel).PleaseWaitText = pleaseWaitText;
            }
        }

        private IResult SaveAmendedEmployees()
        {
            // Passing the current IsBusy keeps the busy state set by DeleteSelectedEmployees while
            // the title and wait text are updated.
            SetUIState(IsBusy, ResourceHelper.GetString("HeaderInfo.UploadCurrentPayslips.Title"), string.Empty, ResourceHelper.GetString("SavingEmployeesPleaseWait"));
            IResult result = new Result();

            // With no amended employees, an empty Result is returned and no service call is made.
            if (Args.AmendedEmployees != null && Args.AmendedEmployees.Any())
            {
                result = _payslipsService.ManageEmployeeOperations.UpdateOnlineReportsEmployees(CommandOperation.InsertOrUpdate, Args.AmendedEmployees.ToArray());
                base.OnSave();
            }
            return result;
        }

        private async Task<IResult> DeleteSelectedEmployees()
        {
            // This first step of the save puts the UI into the busy state.
            SetUIState(true, ResourceHelper.GetString("HeaderInfo.UploadCurrentPayslips.Title"), string.Empty, ResourceHelper.GetString("DeletingEmployeesPleaseWait"));
            IResult result = new Result();

            if (Args.EmployeesToDelete != null && Args.EmployeesToDelete.Any())
            {
                // The delete runs on a background thread so the UI stays responsive during the
                // service call.
                await Task.Run(() => _payslipsService.EmployeeOperations.DeleteEmployees(new DeleteEmployeesRequestDto { EmployeeReferencesToDelete = Args.EmployeesToDelete.Select(x => x.Reference) }));

                // After the delete, each removed employee is cleared of its email address and
                // online reports flag, and that state is written back with InsertOrUpdate.
                foreach (var employee in Args.EmployeesToDelete)
                {
                    employee.EmailAddress = string.Empty;
                    employee.ReceiveOnlineReports = false;
                }

                result = _payslipsService.ManageEmployeeOperations.UpdateOnlineReportsEmployees(CommandOperation.InsertOrUpdate, Args.EmployeesToDelete.ToArray());
            }

            return result;
        }

        #endregion

        #region Data Bound Properties

        private System.Windows.WindowStyle _windowStyle = System.Windows.WindowStyle.SingleBorderWindow;

        public System.Windows.WindowStyle WindowStyle
        {
            get
            {
                return _windowStyle;
            }
            set
            {
                Set(() => WindowStyle, ref _windowStyle, value);
            }
        }

        public string HelpRedirect
        {
            get
            {
                if (ProductIdentifier.Instance.CakeHRLicensed)
                {
                    return ResourceHelper.GetString("Help.CakeHR.HistoricalPayslips.RedirectId");
                }
                return ResourceHelper.GetString("Help.HistoricalPayslips.RedirectId");
            }
        }

        public string ModuleName
        {
            get
            {
                if (ProductIdentifier.Instance.CakeHRLicensed)
                {
                    return ResourceHelper.GetString("CakeHRModuleName");
                }
                return ResourceHelper.GetString("ModuleName");
            }
        }

        public string FinishButtonText
        {
            get
            {
                // The button reads Publish unless the upload stage targets online services;
                // VmOnPropertyChanged re-raises this property when that stage raises it.
                if (!_uploadCurrentPayslipsVM.UploadToOnlineServices)
                {
                    return ResourceHelper.GetString("PublishButtonText");
                }
                return ResourceHelper.GetString("UploadButtonText");
            }

        }

        #region Stage Bindings

        public Stage CurrentStage
        {
            get
            {
                return GetStageForStep(CurrentStep);
            }
        }

        private StageCurrentViewModelArgs _args;

        public StageCurrentViewModelArgs Args
        {
            get
            {
                // The args object is created on first read, so stages and the save always share
                // one instance.
                return _args ?? (_args = new StageCurrentViewModelArgs());
            }
            set
            {
                _args = value;
            }
        }

        #region Navigation Bindings

        public override bool ShowBack
        {
            get
            {
                return CurrentStep != null && CurrentStep != FirstStep;
            }
        }

        public override bool ShowNext
        {
            get
            {
                // Next appears only between the first and last steps, and only when email
                // resolution is part of the flow.
                return CurrentStep != null && CurrentStep != LastStep && Args.ShowEmailResolution;
            }
        }

        public bool ShowUploadPayslips
        {
            get
            {
                // Upload appears on the first step when email resolution is skipped, and always on
                // the last step.
                return (CurrentStep != null && CurrentStep == FirstStep && !Args.ShowEmailResolution) || CurrentStep == LastStep;
            }
        }

        #endregion Navigation

        #endregion

        #region Command Bindings

        public bool CanUploadPayslips
        {
            get
            {
                return CurrentStageViewModel != null && CurrentStageViewModel.IsValid && !IsProcessing;
            }
        }

        public override bool IsProcessing
        {
            get
            {
                return base.IsProcessing;
            }
            set
            {
                // Setting IsProcessing also sets IsBusy and refreshes CanUploadPayslips, but only
                // when the value actually changes.
                if (value != IsProcessing)
                {
                    base.IsProcessing = IsBusy = value;
                    RaisePropertyChanged("CanUploadPayslips");
                }
            }
        }

        #endregion Command Bindings bindings

        #region Data Bindings

        private ViewModelBase _currentStageViewModel;

        public ViewModelBase CurrentStageViewModel
        {
            get
            {
                return _currentStageViewModel;
            }
            set
            {
                // Any change of stage view model refreshes all navigation button properties.
                if (Set(() => CurrentStageViewModel, ref _currentStageViewModel, value))
                {
                    RaiseNavEvents();
                }
            }
        }

        #endregion

        #region Private Bindings

        private bool _canClose = true;

        public bool CanClose
        {
            get
            {
                return _canClose;
            }
            set
            {
                Set(() => CanClose, ref _canClose, value);
            }
        }

        #endregion

        #endregion

        #region Helper Methods

        private Stage GetStageForStep(StepWrapper step)
        {
            Stage stage = null;
            if (step != null)
                stage = _workflow.Stages.FirstOrDefault(s => string.Equals(s.StageType.Description(), step.Description, StringComparison.InvariantCultureIgnoreCase));
            return stage;
        }

        private ViewModelBase GetViewModelForStage(CurrentPayslipsStageEnum stage)
        {
            if (GetViewModelTypeForStage(stage) != null)
                return _locator.Resolve(GetViewModelTypeForStage(stage)) as ViewModelBase;
            return null;
        }

        private Type GetViewModelTypeForStage(CurrentPayslipsStageEnum stage)
        {
            // For example, a stage whose Description() is "EmailResolution" maps to
            // ED.UI.ViewModels.EmailResolutionViewModel. Type.GetType returns null if the name is
            // not found.
            return Type.GetType($"{GetType().Namespace}.{stage.Description()}ViewModel");
        }

        private void ShowStage()
        {
            // Clearing the stage first refreshes the navigation state, so the buttons reflect no
            // stage until the new one is resolved.
            CurrentStageViewModel = null;
            var type = GetType();
            var vmType = StageViewModelTypeResolver.Resolve(Args.Stage, type.Assembly.FullName, type.Namespace);
            // If no type resolves, the stage view model stays null and the titles are left
            // unchanged.
            if (vmType != null)
            {
                CurrentStageViewModel = _locator.Resolve(vmType) as ViewModelBase;
                // The stage receives the shared Args and the window-local navigation service.
                this.ShowViewModelEx(vmType, Args, _localNavService);
                StepTitle = ResourceHelper.GetString(string.Format("HeaderInfo.{0}.Title", CurrentStep.Value));
                StepDescription = ResourceHelper.GetString(string.Format("HeaderInfo.{0}.Description", CurrentStep.Value));
                RaisePropertyChanged(() => HelpId);
                RaiseNavEvents();
            }
        }

        private void RaiseNavEvents()
        {
            RaisePropertyChanged(() => CanMoveNext);
            RaisePropertyChanged(() => CanMoveBack);
            RaisePropertyChanged(() => ShowBack);
            RaisePropertyChanged(() => ShowNext);
            RaisePropertyChanged(() => ShowUploadPayslips);
            RaisePropertyChanged(() => CanUploadPayslips);
        }

        private async Task<IResult> CallUploadPayslips()
        {
            try
            {
                SetUIState(
                           IsBusy,
                           ResourceHelper.GetString("HeaderInfo.UploadCurrentPayslips.Title"),
                           string.Empty,
                           ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("PublishingPayslipsWaitText") :
                           ResourceHelper.GetString("UploadingPayslipsWaitText"));

                // Missing settings fall back to empty strings for the serial number and customer
                // identifier.
                var settings = ContainerHelper.Instance.Resolve<ISettingsService>();

                return await Task.Run(() => _payslipsService.PayslipsServiceOperations
                    .UploadCurrentPayslips(new UploadDTO
                    {
                        EmployeeReferences = Args.EmployeeNumbers.ToArray(),
                        PayrollSerialNumber = settings.Get("CallerSerialNumber", ""),
                        SageAccountNumber = settings.Get("CustomerIdentifier", ""),
                        UseCake = ProductIdentifier.Instance.CakeHRLicensed,
                        PublishDate = Args.PublishDate,
                        Status = Args.PublishImmediately == false ? ExportDocumentPublishStatus.Draft : ExportDocumentPublishStatus.Available,
                        SuppressNotifications = false
                    }));
            }
            catch (Exception e)
            {
                // Exceptions are converted into the same error result shape used by OnSave.
                var result = new Result { Validation = new CommandResults { new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = e.Message } } };
                return result;
            }
        }

        private void OnMessageClosed(object sender, EventArgs args)
        {
            var item = sender as UploadPayslipsMessageHelper;

            if (item != null)
            {
                // The wizard closes only when the helper's log reports success; otherwise it stays
                // open after the message is dismissed.
                if (item.Log != null && item.Log.Succeeded)
                {
                    RequestCloseAction.Invoke(v => { });
                }
                // The handler unsubscribes itself, so each helper raises this handler at most
                // once.
                item.MessageClosed -= OnMessageClosed;
            }
        }

        private void HookUpStageEventHandlers()
        {
            if (_uploadCurrentPayslipsVM != null)
                _uploadCurrentPayslipsVM.PropertyChanged += VmOnPropertyChanged<UploadCurrentPayslipsViewModel>;
            if (_emailResolutionVM != null)
                _emailResolutionVM.PropertyChanged += VmOnPropertyChanged<EmailResolutionViewModel>;
        }

        public override void OnClosed()
        {
            if (_uploadCurrentPayslipsVM != null)
                _uploadCurrentPayslipsVM.PropertyChanged -= VmOnPropertyChanged<UploadCurrentPayslipsViewModel>;
            if (_emailResolutionVM != null)
                _emailResolutionVM.PropertyChanged -= VmOnPropertyChanged<EmailResolutionViewModel>;

            base.OnClosed();
        }

        private void VmOnPropertyChanged<T>(object sender, System.ComponentModel.PropertyChangedEventArgs args)
            where T : ViewModelBase
        {
            // A child's IsBusy is mirrored here, an IsValid change refreshes navigation, and
            // FinishButtonText is passed on to this wizard's bindings.
            if (args?.PropertyName == "IsBusy")
                SetIsBusyProperty<T>(sender);
            if (args?.PropertyName == "IsValid")
                RaiseNavEvents();
            if (args?.PropertyName == "FinishButtonText")
                RaisePropertyChanged("FinishButtonText");
        }

        private void SetIsBusyProperty<T>(object sender)
            where T : ViewModelBase
        {
            // A sender that is not of type T is ignored, and the busy state is left unchanged.
            var vm = sender as T;
            if (vm != null)
                IsBusy = vm.IsBusy;
        }

        #endregion
    }
}
