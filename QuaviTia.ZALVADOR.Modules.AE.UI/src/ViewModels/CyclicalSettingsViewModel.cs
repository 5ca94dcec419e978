/*
 * Edits the cyclical re-enrolment date and the opt-out exclusion choice. Load, run from
 * Initialise, creates the first cyclical history record, reads the current details into _settings,
 * copies the date and flag into editable fields, looks up the first free date from the window
 * start and decides access to employee exclusions. Edits stay in those fields until OnSave
 * validates them, copies them into _settings, saves and closes. A close started any other way asks
 * for confirmation when HasChanged reports an edit, and IsPropertyValid keeps the date inside the
 * window.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AE.UI.Views;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.ViewModel.Extensions;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Validation;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.DataProvision.Interfaces;
using SDK.Launcher;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    public class CyclicalSettingsViewModel : PersistingViewModel
    {
        private readonly IAppServiceAE _aeService;
        private Druid.MVVM.WPF.Services.IDialogService _dialogService;
        private readonly Druid.MVVM.WPF.Services.INavigationService _navService;

        private RelayCommand _employeeExclusionsCommand;
        /// <summary>
        /// Holds the loaded values; edits go to the fields below and reach _settings only in
        /// OnSave, which is what HasChanged compares against.
        /// </summary>
        private CyclicalReEnrolmentDetailsDTO _settings;
        private DateTime? _cyclicalReEnrolmentDate;
        /// <summary>
        /// Stays DateTime.MinValue when the window has no start, so no date can fall before it and
        /// HistoricalDateWarning stays false.
        /// </summary>
        private DateTime _firstFreeDate;
        private bool _excludeOptOutEmployees;

        public CyclicalSettingsViewModel(Druid.MVVM.WPF.Services.INavigationService ns, IAppServiceAE aeService, Druid.MVVM.WPF.Services.IDialogService dialogService) : base(ns)
        {
            _aeService = aeService;
            _dialogService = dialogService;
            _navService = ns;

            HeaderText = ResourceHelper.GetString("ModuleName");
            ShowInTaskbar = true;
        }

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            Load();

            base.Initialise(view);

            // Turn validation on for all the fields
            EnableValidation(true);
        }

        public string ReEnrolmentWindow
        {
            // WindowStart and WindowEnd are passed as the format arguments of the resource string.
            get { return string.Format(ResourceHelper.GetString("CyclicalSettingsWindow"), _settings.WindowStart, _settings.WindowEnd); }
        }

        [MethodValidationAttribute]
        [Required(ErrorMessage = "The Cyclical re-Enrolment date is required")]
        public DateTime? CyclicalReEnrolmentDate
        {
            get { return _cyclicalReEnrolmentDate; }
            set
            {
                // HistoricalDateWarning depends on the date, so its binding is refreshed along
                // with it.
                Set(() => CyclicalReEnrolmentDate, ref _cyclicalReEnrolmentDate, value);
                RaisePropertyChanged(() => HistoricalDateWarning);
            }
        }

        public bool SettingsNotConfirmed
        {
            get { return !_settings.SettingsConfirmed; }
        }

        public DateTime? MinCyclicalDate
        {
            // These are the same bounds IsPropertyValid enforces.
            get { return _settings.WindowStart; }
        }

        public DateTime? MaxCyclicalDate
        {
            get { return _settings.WindowEnd; }
        }

        public bool ExcludeOptOutEmployees
        {
            get { return _excludeOptOutEmployees; }
            set { Set(() => ExcludeOptOutEmployees, ref _excludeOptOutEmployees, value); }
        }

        public bool HistoricalDateWarning
        {
            get
            {
                // Warns only while settings are unconfirmed and the chosen date is earlier than
                // the first free date.
                return _cyclicalReEnrolmentDate.HasValue && 
                    (_cyclicalReEnrolmentDate.Value < _firstFreeDate) &&
                    SettingsNotConfirmed;
            }
        }

        public bool HasChanged
        {
            get 
            {
                // Can't have changed if we are still loading the initial data
                if (!IsInitialised)
                {
                    return false;
                }

                // Changed when date presence differs, when both dates exist but differ, or when
                // the flag differs; two unset dates with an equal flag count as unchanged.
                return !(((_settings.CyclicalDate.HasValue == CyclicalReEnrolmentDate.HasValue) && 
                        (!_settings.CyclicalDate.HasValue || (_settings.CyclicalDate.Value == CyclicalReEnrolmentDate.Value))) && 
                        (_settings.ExcludeOptOutEmployeesFromCR == ExcludeOptOutEmployees)); 
            }
        }

        /// <summary>
        /// Defaults to false, so if the access check in Load fails, the command stays enabled.
        /// </summary>
        public bool NoAccessToEmployeeExclusions { get; set; }

        public ICommand EmployeeExclusionsCommand
        {
            get
            {
                if (_employeeExclusionsCommand == null)
                {
                    _employeeExclusionsCommand = new RelayCommand(() =>
                    {
                        // Opens the exclusions view through the navigation service and asks it to
                        // reload its data.
                        this.ShowViewModelEx<EmployeeExclusionArguments>(
                            typeof(EmployeeExclusionsViewModel),
                            new EmployeeExclusionArguments
                            {
                                ReloadData = true
                            },
                            _navService,
                            true);


                    }, () => !NoAccessToEmployeeExclusions);
                }
                return _employeeExclusionsCommand;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;

            // OnSave clears IsCancellable while validating and saving, and any close attempted
            // meanwhile is refused.
            if (IsCancellable)
            {
                if (HasChanged)
                {
                    // The answer arrives through this callback, which calls closingAction itself;
                    // the early return keeps closingAction from being called a second time.
                    Action<Druid.MVVM.WPF.Services.MessageArgs> callback = (ma) =>
                    {
                        canClose = (ma.Result == Druid.MVVM.WPF.Services.MessageResultEnum.Yes);
                        closingAction(canClose);
                    };

                    _dialogService.ShowMessage(View,
                                              new Druid.MVVM.WPF.Services.QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                                                             "Are you sure you want to cancel?  All your changes will be lost.",
                                                              callback, MessageBoxButton.YesNo));
                    return;
                }

            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }

        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == "CyclicalReEnrolmentDate")
            {
                if (CyclicalReEnrolmentDate.HasValue)
                {
                    // Compared by calendar day, so both window ends are inclusive whatever the
                    // time of day; an unset date is left to the Required attribute.
                    if (CyclicalReEnrolmentDate.Value.Date < _settings.WindowStart.Value.Date)
                    {
                        return "The Cyclical re-Enrolment date is before the start of the valid window";
                    }
                    else if (CyclicalReEnrolmentDate.Value.Date > _settings.WindowEnd.Value.Date)
                    {
                        return "The Cyclical re-Enrolment date is after the end of the valid window";
                    }
                }
            }

            // An empty string means the property is valid.
            return string.Empty;
        }

        protected override void OnSave()
        {
            IsCancellable = false;
            if (Validate(false))
            {
                try
                {
                    IsBusy = true;

                    // Copying the edits into _settings makes HasChanged false, so the close
                    // requested below passes OnClosing without a question.
                    _settings.CyclicalDate = CyclicalReEnrolmentDate;
                    _settings.ExcludeOptOutEmployeesFromCR = ExcludeOptOutEmployees;
                    _aeService.CyclicalReEnrolmentOperations.SaveExistingCyclicalEnrolmentDetails(CommandOperation.Add, _settings);
                }
                finally
                {
                    // Restored before OnRequestClose so OnClosing does not refuse the close; the
                    // finally block runs even if saving throws.
                    IsCancellable = true;
                    OnRequestClose(result => { });
                    IsBusy = false;
                }
            }
            else
            {
                // Invalid input keeps the view open and cancellable.
                IsCancellable = true;
            }
        }

        private void Load()
        {
            _aeService.CyclicalReEnrolmentOperations.CreateFirstCyclicalHistoryRecord(CommandOperation.Add);

            _settings = _aeService.CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data;
            
            CyclicalReEnrolmentDate = _settings.CyclicalDate;
            ExcludeOptOutEmployees = _settings.ExcludeOptOutEmployeesFromCR;

            if (_settings.WindowStart.HasValue)
            {
                // The first free date is looked up only when the window has a start.
                _firstFreeDate = _aeService.CyclicalReEnrolmentOperations.GetFirstFreeCyclicalDate(_settings.WindowStart.Value).Data;
            }

            var launchedIntoAE = ProductIdentifier.Instance.ProgramId == ProgramIdentifier.GoldAE;

            var accessResult = _aeService.CyclicalReEnrolmentOperations.CanAccessEmployeeEnrolmentExclusions(launchedIntoAE);

            if (accessResult.Validation.Succeeded)
            {
                // When the check does not succeed, NoAccessToEmployeeExclusions keeps its current
                // value.
                NoAccessToEmployeeExclusions = !accessResult.Data;
            }
        }
    }
}
