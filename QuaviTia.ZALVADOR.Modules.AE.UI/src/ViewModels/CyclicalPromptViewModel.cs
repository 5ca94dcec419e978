/*
 * Drives a prompt about cyclical re-enrolment whose heading, texts, tooltip and checkbox are
 * picked from the phase held in the shared CyclicalPromptViewModelArgs. Initialise calls Load,
 * which either uses details already in the arguments or fetches them with a phase computed for the
 * given employee ids, and points _details at that same object. The configure command shows the
 * settings view, then forces a reload and refreshes every binding. The assessment command marks
 * the arguments as continuing and confirming, then closes. OnClosed saves either the prompt option
 * or the settings confirmation, and clears ContinueNextAction if that confirmation fails
 * validation.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AE.UI.Views;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using SDK.Launcher;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using UK.Payroll.Common.Theme;
using Druid.MVVM.WPF.Validation;
using System.ComponentModel.DataAnnotations;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using CyclicalReEnrolmentPhase = Autoenrolment.AppServices.Interfaces.CyclicalReEnrolmentPhase;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// The phase flags below split the phases into Critical, Info or None, PostCriticalInCRWindow
    /// and PostCriticalAfterCRWindow; the text getters test them in order and let the last branch
    /// catch the rest.
    /// </summary>
    public class CyclicalPromptViewModel : ViewModelBase
    {
        private readonly IAppServiceAE _aeService;
        private readonly Druid.MVVM.WPF.Services.IDialogService _dialogService;

        private RelayCommand _openCyclicalSettingsCommand;
        private RelayCommand _assessmentCommand;
        private RelayCommand _closeCommand;
        private string _destination;
        /// <summary>
        /// After a successful Load this is the same object as Args.CyclicalDetails, so writes
        /// through SettingsConfirmed also reach the arguments.
        /// </summary>
        private CyclicalReEnrolmentDetailsDTO _details;

        public CyclicalPromptViewModel(Druid.MVVM.WPF.Services.INavigationService ns, IAppServiceAE aeService, Druid.MVVM.WPF.Services.IDialogService ds)
            : base(ns)
        {
            _aeService = aeService;
            _dialogService = ds;
            ShowInTaskbar = true;
        }

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            // Passing false reuses details the caller already placed in the arguments and fetches
            // only when there are none.
            Load(false);
            base.Initialise(view);
        }

        public string InformationTextHeading
        {
            get
            {
                // Info and None share the info heading; both post-critical phases fall through to
                // the historical heading.
                if (CriticalPromptVisibility)
                {
                    return ResourceHelper.GetString("CriticalPromptHeading");
                }
                else
                {
                    return InfoPromptVisibility ?
                        ResourceHelper.GetString("InfoPromptHeading") :
                        ResourceHelper.GetString("HistoricalPromptHeading");
                }
            }
        }

        public Brush HeadingTextColour
        {
            get
            {
                // A new black brush is built on every read; the colour does not depend on the
                // phase.
                return new SolidColorBrush(Colors.Black);
            }
        }

        public string InformationText1
        {
            get
            {
                // Four cases: Critical, Info or None, post-critical inside the window, and
                // everything else, which covers PostCriticalAfterCRWindow.
                if (CriticalPromptVisibility)
                {
                    return ResourceHelper.GetString("CriticalPrompt1");
                }
                else if (InfoPromptVisibility)
                {
                    return ResourceHelper.GetString("InfoPrompt1");
                }
                else if (HistoricalInCRWindowPromptVisibility)
                {
                    return ResourceHelper.GetString("InWindowHistoricalPrompt1");
                }
                else
                {
                    return ResourceHelper.GetString("PostWindowHistoricalPrompt1");
                }
            }
        }

        public string InformationText2
        {
            get
            {
                // Both post-critical phases share the same historical second line.
                if (CriticalPromptVisibility)
                {
                    return ResourceHelper.GetString("CriticalPrompt2");
                }
                else if (InfoPromptVisibility)
                {
                    return ResourceHelper.GetString("InfoPrompt2");
                }
                else
                {
                    return ResourceHelper.GetString("HistoricalPrompt2");
                }
            }
        }

        public string ReEnrolmentDate
        {
            // Null, shown as empty, when no cyclical date has been set.
            get { return _details.CyclicalDate?.ToShortDateString(); }
        }

        public string ReenrolmentDateToolTipText
        {
            get
            {
                // Tested in a different order from the headings, but Info or None and Critical
                // never overlap, so the outcome matches testing Critical first.
                if (InfoPromptVisibility)
                {
                    return ResourceHelper.GetString("PromptCRDateInfoToolTip");
                }
                else if (CriticalPromptVisibility)
                {
                    return ResourceHelper.GetString("PromptCRDateCriticalToolTip");
                }
                else
                {
                    return ResourceHelper.GetString("PromptCRDateHistoricalToolTip");
                }
            }
        }

        public string ReEnrolmentWindow
        {
            // Each end becomes empty when unset, so with neither date the result is just " - ".
            get { return _details.WindowStart?.ToShortDateString() + " - " + _details.WindowEnd?.ToShortDateString(); }
        }

        public string ExcludeOptOutEmployees
        {
            get
            {
                // Reads the loaded details, so it reflects the stored choice rather than any
                // unsaved edit in the settings view.
                return _details.ExcludeOptOutEmployeesFromCR ? 
                    ResourceHelper.GetString("ExcludeOptOutEmployees") : 
                    ResourceHelper.GetString("IncludeOptOutEmployees");
            }
        }

        public ICommand ConfigureCommand
        {
            get
            {
                if (_openCyclicalSettingsCommand == null)
                {
                    _openCyclicalSettingsCommand = new RelayCommand(() =>
                    {
                        // After the settings view is shown, Load(true) fetches details and phase
                        // again, and RaiseAllPropertyChanged makes every binding re-read the
                        // replaced _details.
                        ShowViewModel<CyclicalSettingsViewModel>(true);

                        Load(true);
                        RaiseAllPropertyChanged();
                    }, () => true);
                }
                return _openCyclicalSettingsCommand;
            }
        }

        public ICommand AssessmentCommand
        {
            get
            {
                if (_assessmentCommand == null)
                {
                    _assessmentCommand = new RelayCommand(() =>
                    {
                        // Confirming makes OnClosed record the confirmation, and
                        // ContinueNextAction stays true unless that save fails.
                        Args.ContinueNextAction = true;
                        Args.Confirming = true;
                        OnRequestClose(result => { });
                    }, () => InfoPromptVisibility || SettingsConfirmed);
                }
                return _assessmentCommand;
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(() =>
                    {
                        // Closing this way leaves Confirming false, so in critical or historical
                        // phases OnClosed saves nothing; in Info or None it still saves the prompt
                        // option.
                        OnRequestClose(result => { });

                    }, () => true);
                }
                return _closeCommand;
            }
        }

        public bool CriticalPromptVisibility
        {
            get
            {
                return Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.Critical;
            }
        }

        public bool InfoPromptVisibility
        {
            get
            {
                // None is treated as Info, so an unset phase, as in the empty details Load falls
                // back on, shows the info prompt.
                return Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.Info ||
                    Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.None;
            }
        }

        public bool HistoricalInCRWindowPromptVisibility
        {
            get
            {
                return Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.PostCriticalInCRWindow;
            }
        }

        public bool HistoricalPostCRWindowPromptVisibility
        {
            get
            {
                // Unlike the other flags it also needs loaded details with a window end, so
                // PostCriticalAfterCRWindow without WindowEnd yields false.
                return (_details != null) && _details.WindowEnd.HasValue &&
                    (Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.PostCriticalAfterCRWindow);
            }
        }

        public bool SettingsConfirmedVisibility
        {
            // The confirm checkbox is shown exactly in the phases where AssessmentCommand requires
            // it.
            get { return !InfoPromptVisibility; }
        }

        public string SettingsConfirmedText
        {
            get
            {
                if (CriticalPromptVisibility)
                {
                    return ResourceHelper.GetString("SettingsConfirmed");
                }
                else
                {
                    // Any phase that is neither critical nor in-window, including Info and None
                    // where this text is hidden, gets the post-window wording.
                    return HistoricalInCRWindowPromptVisibility ?
                        ResourceHelper.GetString("HistoricalInWindowSettingsConfirmed") :
                        ResourceHelper.GetString("HistoricalPostWindowSettingsConfirmed");
                }
            }
        }

        public bool SettingsConfirmed
        {
            get { return _details.SettingsConfirmed; }
            // Writes straight into _details, which Args also holds, so the choice travels with the
            // arguments.
            set { _details.SettingsConfirmed = value; }
        }

        public override void OnClosed()
        {
            // In Info or None, any close, by either command, records the prompt option Always.
            if ((Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.Info) || 
                (Args.CyclicalDetails.Phase == CyclicalReEnrolmentPhase.None))
            {
                _aeService.CyclicalReEnrolmentOperations.SavePromptOption(CommandOperation.Add, ShowReenrolmentPromptOption.Always);
            }
            else 
            {
                if (Args.Confirming)
                {
                    // Only reached after AssessmentCommand set Confirming; the confirmation is
                    // saved and its validation checked.
                    var result = _aeService.CyclicalReEnrolmentOperations.SaveSettingsConfirmed(CommandOperation.Add) as IResult;

                    if (result.Validation.Succeeded == false)
                    {
                        // A failed save withdraws permission to continue; only the first
                        // error-type message, if any, is shown.
                        Args.ContinueNextAction = false;
                        var message = result.Validation.FirstOrDefault(v => v.ResultType == ValidationResultType.Error);
                        if (message != null)
                        {
                            _dialogService.ShowMessage(View, new Druid.MVVM.WPF.Services.MessageArgs(
                                Druid.MVVM.WPF.Services.MessageTypeEnum.Info,
                                "Error",
                                message.Description,
                                MessageBoxButton.OK));
                        }
                    }
                }
            }

            base.OnClosed();
        }

        /// <summary>
        /// The arguments given when the view was shown, cast to this view model's own argument
        /// type.
        /// </summary>
        protected CyclicalPromptViewModelArgs Args { get { return _arguments as CyclicalPromptViewModelArgs; } }
        private bool SettingsSaved { get; set; }

        private void Load(bool forceLoad)
        {
            // Fetches when the caller supplied no details or a reload is forced.
            if ((Args.CyclicalDetails == null) || forceLoad)
            {
                var result = _aeService.CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails();
                if (!result.Validation.Succeeded || (result.Data == null))
                {
                    _dialogService.ShowMessage(
                        View,
                        new Druid.MVVM.WPF.Services.MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Info,
                            "Error",
                            ResourceHelper.GetString("FailedToLoadCRDetails"),
                            MessageBoxButton.OK));
                    // On failure _details keeps its previous value; with none yet, empty details
                    // (phase None, no dates) stand in, so the properties that read them do not
                    // throw.
                    if (_details == null)
                        _details = Args.CyclicalDetails = new CyclicalReEnrolmentDetailsDTO();
                    return;
                }
                else
                {
                    // The phase is not taken from the fetched details; it is computed separately
                    // for Args.EmployeeIds and written onto them before they replace the
                    // arguments' details.
                    result.Data.Phase = _aeService.CyclicalReEnrolmentOperations.CyclicalReEnrolmentPromptPhase(Args.EmployeeIds).Data;

                    Args.CyclicalDetails = result.Data;
                }
            }

            // Both the supplied-details path and the successful fetch end with _details and
            // Args.CyclicalDetails referring to the same object.
            _details = Args.CyclicalDetails;
        }
    }

    /// <summary>
    /// Shared with the prompt: the caller's employee ids and optional preloaded details go in, and
    /// the prompt sets ContinueNextAction and Confirming.
    /// </summary>
    public sealed class CyclicalPromptViewModelArgs
    {
        public CyclicalPromptViewModelArgs(List<int> employeeIds)
        {
            // ContinueNextAction is set true only by AssessmentCommand, so closing without
            // assessing leaves it false.
            ContinueNextAction = false;
            EmployeeIds = employeeIds;
            Confirming = false;
        }

        public bool ContinueNextAction { get; set; }
        public List<int> EmployeeIds { get; private set; }
        public bool Confirming { get; set; }
        public CyclicalReEnrolmentDetailsDTO CyclicalDetails {get;set; }
    }
}
