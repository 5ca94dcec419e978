/*
 * Lets the user record advice received from TPR as free text, confirm they have spoken to TPR, and
 * save both. On initialisation the stored advice is loaded from the post staging date details, and
 * the confirmation flag is loaded from the wizard state. Saving checks the confirmation, reads the
 * details again and writes the new advice back. It then produces a PDF of the advice. Only when
 * all of these succeed does it store the flag in the wizard state and call the base save. Closing
 * with changed advice asks the user to confirm before discarding it.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Reporting;
using Common.UI.Workflow.Persistence;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using GalaSoft.MvvmLight.Command;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using UK.Payroll.Common.Theme;
namespace AE.HillValley.ViewModels
{
    public class RecordTPRAdviceViewModel : PersistingViewModel
    {
        private readonly IAppServiceAE _aeService;
        private readonly IDialogService _dialogService;
        private readonly IReportHelperService _reportHelperService;
        /// <summary>
        /// Advice as last loaded or successfully written; HasChanged compares TPRAdvice against it.
        /// </summary>
        private string _originalTPRAdvice = string.Empty;
        private bool _spokenToTprConfirmation;

        public RecordTPRAdviceViewModel(Druid.MVVM.WPF.Services.INavigationService ns,
                                        IAppServiceAE aeService,
                                        IDialogService ds,
                                        IReportHelperService reportHelperService)
                              : base(ns)
        {
            _aeService = aeService;
            _dialogService = ds;
            _reportHelperService = reportHelperService;
        }

        public string Title { get { return ResourceHelper.GetString("HeaderInfo.RecordTPRAdvice.Title"); } }

        public string TitleSummary
        {
            get
            {
                // For the InstantExit program the description is formatted with the folder of the
                // report path rather than the full file path.
                if (Common.UI.Helpers.ProductIdentifier.Instance.ProgramId == SDK.API.Interfaces.Enumerations.ProgramIdentifier.InstantExit)
                {
                    string path = GetDocumentPath();

                    // Example: C:\Data\Company\TPR.pdf becomes C:\Data\Company. A path with no
                    // backslash, including the empty string from a failed request, is used
                    // unchanged.
                    var separatorIndex = path.LastIndexOf(@"\");
                    if (separatorIndex >= 0)
                    {
                        path = path.Substring(0, separatorIndex);
                    }
                    return string.Format(ResourceHelper.GetString("HeaderInfo.InstantRecordTPRAdvice.Description"), path);
                }
                else
                {
                    return ResourceHelper.GetString("HeaderInfo.RecordTPRAdvice.Description");
                }
            }
        }

        public string AdditionalInfo
        {
            get
            {
                return ResourceHelper.GetString("Header.Info.RecordTPRAdvice.AdditionalInfo");
            }
        }

        public string TPRAdvice { get; set; }

        private bool HasChanged
        {
            get
            {
                // A case-sensitive, culture-aware comparison, so changing only the letter case
                // counts as a change.
                return String.Compare(_originalTPRAdvice, TPRAdvice, false) == 0 ? false : true;
            }
        }

        public int HelpId
        {
            get
            {
                return ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.RecordTPRAdvice");
            }
        }

        /// <summary>
        /// Loads the stored data only when a view is attached and the service exists. A failed read
        /// shows an error and leaves both the advice and the confirmation flag at their defaults.
        /// </summary>
        public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
        {
            base.Initialise(view, args);
            if (View != null && _aeService != null)
            {
                var result = _aeService.SettingsOperations.GetPostStagingDateDetails();
                if (!result.Validation.Succeeded)
                {
                    _dialogService.ShowMessage(view,new MessageArgs(MessageTypeEnum.Error, "Error","There was a problem retrieving the TPR Advice from the Payroll database.", MessageBoxButton.OK));
                }
                else
                {
                    // When the read succeeds with no details, the advice keeps its defaults, but
                    // the confirmation is still taken from the wizard state.
                    if (result.Data != null)
                    {
                        _originalTPRAdvice = result.Data.TPRAdvice;
                        TPRAdvice = result.Data.TPRAdvice;
                    }
                    SpokenToTprConfirmation = WizardStateManager.Instance.State.ContactedTprConfirmation;
                }
            }
        }

        /// <summary>
        /// Checked through IsPropertyValid, which gives an error while the value is false.
        /// </summary>
        [MethodValidation]
        public bool SpokenToTprConfirmation
        {
            get { return _spokenToTprConfirmation; }
            set { Set(() => SpokenToTprConfirmation, ref _spokenToTprConfirmation, value); }
        }

        protected override void OnSave()
        {
            // validSave starts true, so with no service or no view the save steps are skipped and
            // the view still closes.
            var validSave = true;
            if (_aeService != null && View != null)
            {
                // With validation on, an unticked confirmation makes IsValid false, which skips
                // saving and keeps the view open.
                EnableValidation(true);
                validSave = IsValid;
                if (IsValid)
                {
                    // The current details are read again, and only their TPRAdvice is replaced
                    // before they are written back.
                    var result = _aeService.SettingsOperations.GetPostStagingDateDetails();
                    var saveError = ResourceHelper.GetString("TPRSaveError");
                    if (!result.Validation.Succeeded)
                    {
                        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error", saveError, MessageBoxButton.OK));
                        validSave = false;
                    }
                    // A successful read with no data writes nothing, yet validSave stays true, so
                    // the view closes.
                    if (validSave && result.Data != null)
                    {
                        var psdd = result.Data;
                        psdd.TPRAdvice = TPRAdvice;
                        if (_aeService.SettingsOperations.SetPostStagingDateDetails(SDK.API.Interfaces.CommandOperation.Execute, psdd).Validation.Succeeded)
                        {
                            // The advice counts as unchanged once the write succeeds, even if the
                            // report step after it fails.
                            _originalTPRAdvice = TPRAdvice;
                            // The wizard flag is stored and the base save is called only when
                            // CreateReport returns true.
                            validSave = CreateReport();
                            if (validSave)
                            {
                                WizardStateManager.Instance.State.ContactedTprConfirmation = SpokenToTprConfirmation;
                                WizardStateManager.Instance.SaveWizardState();
                                base.OnSave();
                            }
                        }
                        else
                        {
                           _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error", saveError, MessageBoxButton.OK));
                            validSave = false;
                        }
                    }
                }
            }
            // On any failure above, validSave is false and the view stays open.
            if (validSave)
            {
                RequestCloseAction(r => { });
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // Closing goes ahead at once when the advice is unchanged; otherwise the user's Yes or
            // No answer decides.
            ConfirmCancelIfDirty(closingAction);
        }

        private void ConfirmCancelIfDirty(Action<bool> onConfirmedAction)
        {
            if (HasChanged)
            {
                _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                    ResourceHelper.GetString("CancelWithChanges"),
                    ma => onConfirmedAction(ma.Result == MessageResultEnum.Yes), MessageBoxButton.YesNo));
            }
            else
            {
                onConfirmedAction(true);
            }
        }

        /// <summary>
        /// Returns null when the payment service cannot supply a process date, and CreateReport
        /// treats that as an error.
        /// </summary>
        private DateTime? ProcessDate()
        {
            var pr = _aeService.PaymentOperations.GetProcessDate();
            if (!pr.Validation.Succeeded)
            {
                return null;
            }
            return pr.Data;
        }

        /// <summary>
        /// Requests a company-level path for the TPR report file, with the company name and a date
        /// stamp. It returns an empty string on a null or failed result.
        /// </summary>
        private string GetDocumentPath()
        {
            var result = _aeService.SettingsOperations.RequestDocumentPath(
                new PathRequestDTO()
                {
                    RequestedName = ResourceHelper.GetString("TPRReportFilename"),
                    PathType = PathType.Company,
                    Exact = false,
                    IncludeCompanyName = true,
                    IncludeDateStamp = true
                });
            return result != null && result.Validation.Succeeded ? result.Data : string.Empty;
        }

        /// <summary>
        /// Callback for the report error dialog: once the dialog is dismissed, the view is asked to
        /// close.
        /// </summary>
        private void OnErrorClose(MessageArgs args)
        {
            RequestCloseAction(r => { });
        }

        private bool CreateReport()
        {
            // Advice that is null, empty or only whitespace produces no report, and the method
            // still reports success.
            if (!string.IsNullOrEmpty(TPRAdvice) && !string.IsNullOrEmpty(TPRAdvice.Trim()))
            {
                var date = ProcessDate();
                var documentPath = GetDocumentPath();
                // A missing process date or document path shows an error and returns false;
                // OnErrorClose then closes the view.
                if (!date.HasValue || string.IsNullOrEmpty(documentPath))
                {
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error", ResourceHelper.GetString("TPRReportError"), OnErrorClose, MessageBoxButton.OK));
                    return false;
                }
                // The process date and a one-element array holding the advice are passed to the
                // PDF report.
                _reportHelperService.DoPdf<string>(date, "tprguidance.report", new[] { TPRAdvice }, documentPath);
            }
            return true;
        }

        /// <summary>
        /// Only the confirmation property has a rule; an empty string means the property is valid.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == nameof(SpokenToTprConfirmation) && !SpokenToTprConfirmation)
            {
                return ResourceHelper.GetString("TprConfirmationMissingError");
            }
            return string.Empty;
        }
    }
}
