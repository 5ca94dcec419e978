/*
 * Backs a settings screen for automatic enrolment. It reads stored settings through the settings
 * operations into bindable properties, tracks edits against the stored values, validates them, and
 * writes them back on save. The editable data is the duty start date, the default qualifying
 * pension scheme, the employee grouping, three postponement choices and a list of per-group scheme
 * overrides. Override rows are hooked to this view model so that a change in one row's validity or
 * group selection revalidates the screen and refreshes the other rows. Undo clears the cached
 * backing fields so that the next Load reads everything from storage again. Commands also open
 * related views for data exchange setup, synced schemes, cyclical re-enrolment, worker
 * postponement and phasing, and print a report of the screen's current values.
 */
using AE.UI.Helpers;
using AECommon.Helpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using DataServices.UI.ViewModels;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using SDK.API.Interfaces;
using Common.UI.Reporting;

namespace AE.UI.ViewModels
{
    public class SettingsViewModel : PersistingViewModel
    {
        #region Constants
        /// <summary>
        /// Format for the registration due date text: day without a leading zero, full month name,
        /// four-digit year.
        /// </summary>
        private const string DATE_TIME_FORMAT = "d MMMM yyyy";
        private readonly IAppServiceAE _aeService;
        private readonly IDialogService _dialogService;
        private readonly Autoenrolment.AppServices.Interfaces.ISettingsOperations _settings;
        private readonly IReportHelperService _reportHelperService;
        private readonly IAppServiceProviders _pdxService;

        private RelayCommand _deleteDefaultSchemeOverrideCommand;
        private RelayCommand _addDefaultSchemeOverrideCommand;
        private RelayCommand _setupPensionDataExchangeCommand;
        private RelayCommand _openManagementCentreExchangeCommand;
        private RelayCommand _manageSyncedSchemesCommand;
        private RelayCommand _configureCyclicalSettingsCommand;
        private RelayCommand _workerPostponementCommand;
        private RelayCommand _phasingSettingsCommand;
        #endregion Constants

        #region Private Fields
        /// <summary>
        /// Override wrappers whose PropertyChanged event currently routes to
        /// wrapper_PropertyChanged. HookWrapper adds to this list and UnHookWrapper removes from
        /// it.
        /// </summary>
        private List<PensionSchemeOverrideWrapper> _hooked = new List<PensionSchemeOverrideWrapper>();
        private IEnumerable<PensionSchemeWrapper> _pensionSchemes;
        private EnumInfo<GroupEmployeeOption> _selectedGroupByOption;
        private ObservableCollection<EnumInfo<GroupEmployeeOption>> _groupByCollection;
        private ObservableCollection<EnumInfo<PostponementOption>> _postponementOptions;
        private IEnumerable<CostCentreWrapper> _costCentres;
        private IEnumerable<DepartmentWrapper> _departments;
        private DateTime? _tprStagingDate;
        private ObservableCollection<PensionSchemeOverrideWrapper> _defaultSchemeOverrides;
        private PensionSchemeOverrideWrapper _selectedDefaultSchemeOverride;
        private PensionSchemeWrapper _defaultPensionScheme;
        private EnumInfo<PostponementOption> _selectedPostponementNewStartersOption;
        private EnumInfo<PostponementOption> _selectedPostponementPaySpikeOption;
        private EnumInfo<PostponementOption> _selectedPostponementFor22ndBirthday;
        /// <summary>
        /// Text shown in place of the registration due date while no duty start date is entered.
        /// </summary>
        private const string NO_TPR = "[Duty start date required]";
        private IEnumerable<EnumInfo<ThemesEnum>> _themes;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Takes the settings operations from the AE service once and keeps them in _settings for
        /// every later read and write. The print command is created here, while the other commands
        /// are created lazily by their getters.
        /// </summary>
        public SettingsViewModel(Druid.MVVM.WPF.Services.INavigationService ns, IAppServiceAE aeService, IAppServiceProviders providersService, IDialogService dialogService, IModuleLicenceInformation moduleLicenceInformation, IReportHelperService reportHelperService)
            : base(ns)
        {
            ShowInTaskbar = true;
            _pdxService = providersService;
            _aeService = aeService;
            _reportHelperService = reportHelperService;
            _settings = _aeService.SettingsOperations;
            _dialogService = dialogService;
            HeaderText = ResourceHelper.GetString("ModuleName");
            PrintCommand = new RelayCommand(DoPrint);
        }

        #endregion Public Constructors

        #region Public Methods

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            // Load runs before base initialisation and before validation is enabled, so the
            // properties already hold stored values when the view binds and validation starts.
            Load();
            base.Initialise(view);
            EnableValidation(true);
        }

        /// <summary>
        /// Fills the screen from storage. The grouping option must be selected before
        /// LoadDefaultSchemeOverrides runs, because that method reads SelectedGroupByOption.Value
        /// to decide whether any overrides are loaded.
        /// </summary>
        private void Load()
        {
            // Reads the stored date through the property setter, which also refreshes the due date
            // and label text.
            TPRStagingDate = _settings.GetTPRStagingDate().Data;

            LoadDefaultPensionScheme();

            // In the Payroll program the cost centre grouping is removed from the choices. Because
            // GroupByOptions is cached until Undo, the removal holds for the life of that
            // collection.
            if (ProductIdentifier.Instance.ProgramId == ProgramIdentifier.Payroll)
            {
                // The loop walks from the last index down to zero, so a RemoveAt never shifts an
                // item that is still to be visited.
                var toRemove = GroupByOptions.Count() - 1;

                while (toRemove >= 0)
                {
                    if (GroupByOptions.ToArray()[toRemove].Value ==
                        GroupEmployeeOption.CostCentre)
                    {
                        GroupByOptions.RemoveAt(toRemove);
                    }

                    toRemove--;
                }
            }

            // If the stored grouping is not in the list, for example cost centre after the Payroll
            // filter removed it, FirstOrDefault gives null and the setter falls back to the first
            // remaining option. HasChanged then reports a change until the user saves.
            SelectedGroupByOption = GroupByOptions.FirstOrDefault(o => o.Value == _settings.GetGroupEmployeesBy().Data);

            // Each postponement lookup works the same way: a stored value that matches no option
            // gives null, and the setter substitutes the first option.
            SelectedPostponementNewStartersOption = PostponementOptions.FirstOrDefault(p => p.Value == _settings.GetNewStarterPostponementOption().Data);
            SelectedPostponementPaySpikeOption = PostponementOptions.FirstOrDefault(p => p.Value == _settings.GetPaySpikePostponementOption().Data);
            SelectedPostponementFor22ndBirthday = PostponementOptions.FirstOrDefault(p => p.Value == _settings.GetTwentySecondBirthdayPostponementOption().Data);
            LoadDefaultSchemeOverrides();
            // Clears the row selection so the delete command starts disabled.
            SelectedDefaultSchemeOverride = null;
            RefreshPhasingUI();
        }

        /// <summary>
        /// Only reads storage while the backing field is empty, so a default already chosen on
        /// screen is kept until Undo clears it.
        /// </summary>
        private void LoadDefaultPensionScheme()
        {
            if (_defaultPensionScheme == null)
            {
                var def = _settings.GetDefaultPensionScheme().Data;
                // The stored DTO is matched against the qualifying schemes with DTOComparer. A
                // stored default that is no longer qualifying, or none at all, leaves the property
                // null, and the Required attribute then reports it.
                DefaultPensionScheme = PensionSchemes.FirstOrDefault(p => def != null && DTOComparer.AreSame(p.DTO, def));
            }
        }

        /// <summary>
        /// Builds the override rows once per load. When the grouping is None no overrides are read
        /// and an empty collection is used.
        /// </summary>
        private void LoadDefaultSchemeOverrides()
        {
            if (_defaultSchemeOverrides == null)
            {
                if (SelectedGroupByOption.Value != GroupEmployeeOption.None)
                {
                    var overrides = _settings.GetPensionSchemeOverrides().Data.WrapObjects<PensionSchemeOverrideWrapper, PensionSchemeOverrideDTO>().ToList();
                    overrides.ForEach(o =>
                                          {
                                              // Each row gets the group list for its own stored
                                              // grouping and is matched to a qualifying scheme
                                              // wrapper.
                                              o.AvailableGroupByList = GetGroupByList(o.GroupBy);
                                              o.SchemeWrapper = PensionSchemes.FirstOrDefault(ps => ps.DTO != null && DTOComparer.AreSame(ps.DTO, o.Scheme));
                                              if (o.GroupBySelection != null)
                                              {
                                                  // Marks the row's group as taken, which the add
                                                  // command's can-execute check reads through
                                                  // IsSelected.
                                                  o.GroupBySelection.IsSelected = true;
                                              }
                                              // A row whose scheme is no longer qualifying, or
                                              // which has no group selection, is flagged invalid.
                                              // This keeps the add command disabled and makes
                                              // Validate fail until the row is corrected or
                                              // deleted.
                                              if (o.SchemeWrapper == null || o.GroupBySelection == null)
                                              {
                                                  o.IsValid = false;

                                              }
                                              HookWrapper(o);
                                              // Validation is turned off on the row and then a
                                              // forced check is run, so the row's state is
                                              // computed once without live validation reacting
                                              // while it loads.
                                              o.EnableValidation(false);
                                              o.Validate(true);
                                          });
                    DefaultSchemeOverrides = new ObservableCollection<PensionSchemeOverrideWrapper>(overrides);
                }
                else
                {
                    DefaultSchemeOverrides = new ObservableCollection<PensionSchemeOverrideWrapper>();
                }
            }
        }

        /// <summary>
        /// Detaches every row before dropping the collection so old rows no longer call back into
        /// this view model. Setting the property to null raises ShowPrompt through the setter.
        /// </summary>
        private void ClearDefaultSchemeOverrides()
        {
            foreach (var wrapper in DefaultSchemeOverrides)
            {
                UnHookWrapper(wrapper);
            }

            DefaultSchemeOverrides = null;
        }

        /// <summary>
        /// The answer is passed back through resultAction, either at once or after the message box
        /// is closed.
        /// </summary>
        public override void CheckViewCanBeShown(Action<bool> resultAction)
        {
            bool okToContinue = InfringementChecker.Instance.Check();

            Action<MessageArgs> done = ma =>
            {
                resultAction(okToContinue);
            };

            // When the infringement check passes but there are no qualifying schemes, the user is
            // told how to mark one. The done callback still passes the same okToContinue value, so
            // the view opens after the message is dismissed.
            if (okToContinue && !PensionSchemes.Any())
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Question, ResourceHelper.GetString("ModuleName"), "There aren't any pension schemes currently set up as qualifying schemes within this company.  You must do this before you can set up and use the VallaZo Pensions Module.\n\nTo indicate which pension schemes are being use for automatic enrolment, Company>Pension Schemes > select the relevant pension scheme > Edit > select the Qualifying Scheme check box.", done, MessageBoxButton.OK));
            }
            else
            {
                resultAction(okToContinue);
            }
        }

        /// <summary>
        /// While a save is running, IsCancellable is false and closing is refused. Otherwise
        /// unchanged settings close at once, and changed settings close only after the user
        /// confirms that the changes will be lost.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;

            if (IsCancellable)
            {
                if (HasChanged)
                {
                    Action<MessageArgs> done = ma =>
                                                   {
                                                       // Only a Yes answer closes the view and discards the
                                                       // edits. Any other answer keeps it open with the
                                                       // edits intact.
                                                       canClose = ma.Result == MessageResultEnum.Yes;
                                                       if (canClose)
                                                       {
                                                           Undo();
                                                       }
                                                       closingAction(canClose);
                                                   };
                    _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost.", done, MessageBoxButton.YesNo));
                    // Returning here stops the closingAction call below from also running; the
                    // dialog callback makes that call instead.
                    return;
                }
                // Undo runs even when nothing changed, so cached lists and selections are reread
                // on the next Load.
                Undo();
            }
            else
            {
                canClose = false;
            }
            closingAction(canClose);
        }

        /// <summary>
        /// Resets backing fields directly instead of going through the setters, which avoids their
        /// dialogs, fallbacks and revalidation. Because the lazy getters and
        /// LoadDefaultPensionScheme only fill null fields, the next Load reads fresh values from
        /// storage.
        /// </summary>
        private void Undo()
        {
            _pensionSchemes = null;
            _selectedGroupByOption = null;
            _groupByCollection = null;
            _postponementOptions = null;
            _costCentres = null;
            _departments = null;
            ClearDefaultSchemeOverrides();
            _selectedDefaultSchemeOverride = null;
            _defaultPensionScheme = null;
            _selectedPostponementNewStartersOption = null;
            _selectedPostponementPaySpikeOption = null;
            _selectedPostponementFor22ndBirthday = null;
        }

        /// <summary>
        /// Picks the label for the date field. A set date on or before the cutoff in the code gives
        /// the staging date wording. DateTime.MinValue, no date, or any later date gives the duty
        /// start date wording.
        /// </summary>
        public string DutyStartDateText
        {
            get
            {
                if (TPRStagingDate.HasValue && TPRStagingDate.Value != DateTime.MinValue && TPRStagingDate.Value <= new DateTime(2018, 4, 5))
                    return "TPR Staging Date";
                else
                    return "Duty Start Date";
            }
        }

        /// <summary>
        /// The Required attribute rejects a cleared date, and IsPropertyValid adds a lower bound on
        /// the date.
        /// </summary>
        [MethodValidation]
        [Required(ErrorMessage = "Duty start date required")]
        public DateTime? TPRStagingDate
        {
            get { return _tprStagingDate; }
            set
            {
                // The dependent due date and label are refreshed only when the value really
                // changed.
                if (Set(() => TPRStagingDate, ref _tprStagingDate, value))
                {
                    RaisePropertyChanged(() => TPRRegistrationDueDate);
                    RaisePropertyChanged(() => DutyStartDateText);
                }
            }
        }

        /// <summary>
        /// Compares the screen date with the value read from storage on each call. For example,
        /// stored null with a date on screen gives true, both null gives false, and two equal dates
        /// give false.
        /// </summary>
        public bool HasTPRStagingDateChanged
        {
            get
            {
                var tprStagingDateInDatabase = _settings.GetTPRStagingDate().Data;

                if (tprStagingDateInDatabase.HasValue != TPRStagingDate.HasValue)
                    return true;

                if (!tprStagingDateInDatabase.HasValue)
                    return false;

                return tprStagingDateInDatabase.GetValueOrDefault() != TPRStagingDate.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Reads every stored setting on each call and compares it with the screen. Before
        /// initialisation it reports no change, so closing does not prompt.
        /// </summary>
        public bool HasChanged
        {
            get
            {
                if (!IsInitialised)
                    return false;

                var currentDefaultPensionScheme = _settings.GetDefaultPensionScheme().Data;
                // A stored default with a null PensionDescription is treated like no default. A
                // change is reported when only one side has a default, or when both have one and
                // their UID values differ.
                var defaultSchemeApplicableAccountsChanged = currentDefaultPensionScheme == null && DefaultPensionScheme != null ||
                                                (currentDefaultPensionScheme != null && currentDefaultPensionScheme.PensionDescription == null && DefaultPensionScheme != null) ||
                                                (currentDefaultPensionScheme != null && currentDefaultPensionScheme.PensionDescription != null && DefaultPensionScheme == null) ||
                                               (currentDefaultPensionScheme != null &&
                                                currentDefaultPensionScheme.PensionDescription != null &&
                                                DefaultPensionScheme != null &&
                                                currentDefaultPensionScheme.UID.Value !=
                                                DefaultPensionScheme.DTO.UID.Value);

                var groupEmployeesByChanged = _settings.GetGroupEmployeesBy().Data != SelectedGroupByOption.Value;
                var newStarterPostponementChanged = _settings.GetNewStarterPostponementOption().Data != SelectedPostponementNewStartersOption.Value;
                var paySpikeOptionChanged = _settings.GetPaySpikePostponementOption().Data != SelectedPostponementPaySpikeOption.Value;
                var twentySecondBirthdayOptionChanged = _settings.GetTwentySecondBirthdayPostponementOption().Data != SelectedPostponementFor22ndBirthday.Value;

                // A different row count catches added or deleted overrides, and the per-row
                // HasChanged flags catch edited rows.
                var defaultSchemeCountChanged = DefaultSchemeOverrides.Count != _settings.GetPensionSchemeOverrides().Data.Count;
                var defaultSchemesChanged = DefaultSchemeOverrides.Any(o => o.HasChanged);

                var hasTPRStagingDateChanged = HasTPRStagingDateChanged;

                return defaultSchemeApplicableAccountsChanged
                        || groupEmployeesByChanged
                        || newStarterPostponementChanged
                        || paySpikeOptionChanged
                        || twentySecondBirthdayOptionChanged
                        || hasTPRStagingDateChanged
                        || defaultSchemeCountChanged
                        || defaultSchemesChanged;
            }
        }

        /// <summary>
        /// True only when the program is Savings and the product reports access to PDX.
        /// </summary>
        public bool IsFiftyPayroll
        {
            get { return ProductIdentifier.Instance.ProgramId == ProgramIdentifier.Savings && ProductIdentifier.Instance.AccessToPDX; }
        }

        /// <summary>
        /// Each wrapper is saved first so that its DTO holds the screen's edits. The full list of
        /// DTOs on screen is then passed to storage in one call.
        /// </summary>
        private void SavePensionSchemeOverrides()
        {
            // Save each one first
            foreach (var wrapper in DefaultSchemeOverrides)
            {
                wrapper.Save();
            }
            var parents = DefaultSchemeOverrides.Select(o => o.DTO).ToList();
            _settings.UpdatePensionSchemeOverrides(CommandOperation.Save, parents);
        }

        /// <summary>
        /// Only the staging date has a rule here; every other property gets an empty string, which
        /// means valid. A null date passes this check and is left to the Required attribute.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == "TPRStagingDate")
            {
                if (TPRStagingDate.HasValue)
                {
                    if (TPRStagingDate.Value.Date < new DateTime(2012, 10, 1))
                    {
                        return "The TPR Staging date cannot be earlier than October 2012.";
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs the base property validation first, then requires every override row to be valid.
        /// The result is the first invalid row's flag, or true when every row is valid or there are
        /// no rows. With validation disabled the view is simply marked valid.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            var isValid = true;
            if (IsValidationEnabled)
            {
                // Rows are detached during the pass so that an IsValid notification raised while
                // validating does not call Validate again. They are reattached afterwards.
                UnHookWrappers();
                isValid = base.Validate(force);
                if (isValid && IsValidationEnabled)
                {
                    foreach (var o in DefaultSchemeOverrides)
                    {
                        isValid = o.IsValid;
                        if (!isValid)
                        {
                            break;
                        }
                    }
                }
                HookWrappers();
            }
            IsValid = isValid;
            return isValid;
        }

        protected override void OnSave()
        {
            // Closing is blocked while the save runs. The finally block allows it again and asks
            // to close, even if a save call threw. A failed validation or a declined date change
            // allows closing again without asking to close.
            IsCancellable = false;
            // The && order means the staging date warning appears only when the rest of the screen
            // is valid. A declined warning stops the save before anything is written.
            if (Validate() && CheckStagingDate())
            {
                try
                {
                    IsBusy = true;
                    // Writes each setting in turn. A null default scheme is saved as null instead
                    // of dereferencing the wrapper.
                    _settings.SetDefaultPensionScheme(CommandOperation.Save, DefaultPensionScheme == null ? null : DefaultPensionScheme.DTO);
                    _settings.SetGroupEmployeesBy(CommandOperation.Save, SelectedGroupByOption.Value);
                    _settings.SetNewStarterPostponementOption(CommandOperation.Save, SelectedPostponementNewStartersOption.Value);
                    _settings.SetPaySpikePostponementOption(CommandOperation.Save, SelectedPostponementPaySpikeOption.Value);
                    _settings.SetTwentySecondBirthdayPostponementOption(CommandOperation.Save, SelectedPostponementFor22ndBirthday.Value);
                    var tprStagingDateInDatabase = _settings.GetTPRStagingDate().Data;
                    // The staging date and its post-staging details are written only when the date
                    // differs from storage, which avoids the extra update when the date is
                    // unchanged.
                    if (tprStagingDateInDatabase != TPRStagingDate)
                    {
                        _settings.SetTPRStagingDate(CommandOperation.Save, TPRStagingDate);
                        _settings.UpdatePostStagingDateDetails(TPRStagingDate);
                    }
                    SavePensionSchemeOverrides();
                    // Sent after every write so that listeners read the new values.
                    MessengerHelper.SendGlobalMessage(MessengerHelper.GlobalMessageEnum.SettingsChanged);
                }
                finally
                {
                    IsCancellable = true;
                    OnRequestClose(result => { });
                    IsBusy = false;
                }
            }
            else
            {
                IsCancellable = true;
            }
        }

        /// <summary>
        /// Warns before a duty start date change only when the date is set, differs from storage,
        /// and more than one cyclical re-enrolment record exists. For example, one record or a
        /// cleared date returns true with no prompt.
        /// </summary>
        private bool CheckStagingDate()
        {
            var isValid = true;

            if (this.TPRStagingDate.HasValue)
            {
                var tprStagingDate = _settings.GetTPRStagingDate().Data;

                if (tprStagingDate != this.TPRStagingDate)
                {
                    var isMoreThanOneCyclicalDetails = _settings.GetCyclicalReenrolmentDetailsCount() > 1;

                    if (isMoreThanOneCyclicalDetails)
                    {
                        // A blocking message box is used here so that the answer is known before
                        // OnSave continues.
                        var result = System.Windows.MessageBox.Show(
                              "Changing your Duty Start Date after completing a Cyclical Re-enrolment will clear any declarations you made at the time." + Environment.NewLine + Environment.NewLine
                            + "If you continue with this change you will be prompted to reconfirm your Cyclical Re-enrolment declarations next time you run a Pension Assessment. "
                            + "Please ensure that you have any previous Cyclical Re-enrolment dates at hand so that you can accurately re-enter this information when prompted. "
                            + "Part of your reporting responsibilities with TPR is to ensure that this information is correctly recorded." + Environment.NewLine + Environment.NewLine + "Are you sure you want to continue?",
                            "AE Duty Start Date change", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    if (result == System.Windows.MessageBoxResult.No)
                        {
                            // On No the screen date is put back to the stored value, so a later
                            // save does not meet the same change.
                            TPRStagingDate = _settings.GetTPRStagingDate().Data;
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// The override list is shown only for a chosen grouping other than None.
        /// </summary>
        public bool ShowDefaultSchemeOverrides
        {
            get { return SelectedGroupByOption != null && SelectedGroupByOption.Value != GroupEmployeeOption.None; }
        }

        /// <summary>
        /// Gives "Group" when no grouping is chosen or it is None; otherwise it gives the
        /// grouping's enum description.
        /// </summary>
        public string GroupHeading
        {
            get
            {
                string heading = "Group";
                if (SelectedGroupByOption != null)
                {
                    if (SelectedGroupByOption.Value != GroupEmployeeOption.None)
                    {
                        heading = SelectedGroupByOption.Value.GetEnumDescription();
                    }
                }
                return heading;
            }
        }

        /// <summary>
        /// Adds a blank override row for the current grouping, selects it, and attaches it for
        /// change tracking.
        /// </summary>
        public RelayCommand AddDefaultSchemeOverrideCommand
        {
            get
            {
                if (_addDefaultSchemeOverrideCommand == null)
                {
                    _addDefaultSchemeOverrideCommand = new RelayCommand(() =>
                                                                            {
                                                                                {
                                                                                    // The new DTO takes the current grouping, and its
                                                                                    // row gets the matching group list to choose from.
                                                                                    var newOverride = new PensionSchemeOverrideWrapper(new PensionSchemeOverrideDTO
                                                                                                                                         {
                                                                                                                                             GroupBy = SelectedGroupByOption.Value
                                                                                                                                         })
                                                                                                          {
                                                                                                              AvailableGroupByList =
                                                                                                                  GetGroupByList(SelectedGroupByOption.Value)
                                                                                                          };
                                                                                    DefaultSchemeOverrides.Add(newOverride);
                                                                                    SelectedDefaultSchemeOverride = newOverride;
                                                                                    newOverride.EnableValidation(true);
                                                                                    // Raise prompt here
                                                                                    RaisePropertyChanged(() => ShowPrompt);
                                                                                    HookWrapper(newOverride);
                                                                                    Validate();
                                                                                }
                                                                            }, () =>
                                                                                   {
                                                                                       // Adding is allowed only when a grouping other than
                                                                                       // None is chosen, there are fewer rows than groups,
                                                                                       // at least one group is not yet selected, and no row
                                                                                       // is invalid. For example, with three departments
                                                                                       // and two valid rows that leave one department free,
                                                                                       // the command is enabled. A third row makes the
                                                                                       // count 3, which is not below 3, so the command is
                                                                                       // disabled.
                                                                                       if (SelectedGroupByOption != null)
                                                                                           if (SelectedGroupByOption.Value != GroupEmployeeOption.None && DefaultSchemeOverrides != null)
                                                                                           {
                                                                                               if (DefaultSchemeOverrides.Count < GetGroupByList(SelectedGroupByOption.Value).Count())
                                                                                               {
                                                                                                   if (
                                                                                                       GetGroupByList(SelectedGroupByOption.Value).Any(
                                                                                                           s => s.IsSelected == false))
                                                                                                   {
                                                                                                       {
                                                                                                           return DefaultSchemeOverrides.Count(s => s.IsValid == false) == 0;
                                                                                                       }
                                                                                                   }
                                                                                               }
                                                                                           }
                                                                                       return false;
                                                                                   });
                }
                return _addDefaultSchemeOverrideCommand;
            }
        }

        /// <summary>
        /// Maps a grouping to its cached group list: cost centres or departments. Any other option,
        /// including None, returns null.
        /// </summary>
        public IEnumerable<IGroupBySelectable> GetGroupByList(GroupEmployeeOption option)
        {
            IEnumerable<IGroupBySelectable> retVal = null;
            if (option == GroupEmployeeOption.CostCentre)
            {
                retVal = CostCentres;
            }
            else if (option == GroupEmployeeOption.Department)
            {
                retVal = Departments;
            }
            return retVal;
        }

        /// <summary>
        /// A null value is accepted by the setter, and this attribute then reports the missing
        /// default when validation runs.
        /// </summary>
        [Required(ErrorMessage = "A default pension scheme must be selected.")]
        public PensionSchemeWrapper DefaultPensionScheme
        {
            get { return _defaultPensionScheme; }
            set
            {
                Set(() => DefaultPensionScheme, ref _defaultPensionScheme, value);
                if (value == null || value.QualifyingScheme)
                {
                    if (Set(() => DefaultPensionScheme, ref _defaultPensionScheme, value))
                    {
                        Validate();
                    }
                }
            }
        }

        /// <summary>
        /// Loaded once and kept as a list, so later matching by DTOComparer in
        /// LoadDefaultPensionScheme and LoadDefaultSchemeOverrides works against the same wrapper
        /// instances. Undo clears it so the next read queries storage again.
        /// </summary>
        public IEnumerable<PensionSchemeWrapper> PensionSchemes
        {
            get { return _pensionSchemes ?? (_pensionSchemes = _aeService.PensionSchemeOperations.GetQualifyingPensionSchemes().Data.WrapObjects<PensionSchemeWrapper, PensionSchemeDTO>().ToList()); }
        }

        /// <summary>
        /// A null selection is replaced by the first postponement option. The recursive call then
        /// takes the non-null branch, so it stops after one step.
        /// </summary>
        public EnumInfo<PostponementOption> SelectedPostponementNewStartersOption
        {
            get { return _selectedPostponementNewStartersOption; }
            set
            {
                if (value != null)
                {
                    Set(() => SelectedPostponementNewStartersOption, ref _selectedPostponementNewStartersOption, value);
                }
                else
                {
                    //If they haven't selected a valid option, automatically assign the first available.
                    SelectedPostponementNewStartersOption = PostponementOptions.First();
                }
            }
        }

        /// <summary>
        /// Same null fallback as the new starter option: null becomes the first option.
        /// </summary>
        public EnumInfo<PostponementOption> SelectedPostponementPaySpikeOption
        {
            get { return _selectedPostponementPaySpikeOption; }
            set
            {
                if (value != null)
                {
                    Set(() => SelectedPostponementPaySpikeOption, ref _selectedPostponementPaySpikeOption, value);
                }
                else
                {
                    //If they haven't selected a valid option, automatically assign the first available.
                    SelectedPostponementPaySpikeOption = PostponementOptions.First();
                }
            }
        }

        /// <summary>
        /// Same null fallback as the other postponement choices.
        /// </summary>
        public EnumInfo<PostponementOption> SelectedPostponementFor22ndBirthday
        {
            get { return _selectedPostponementFor22ndBirthday; }
            set
            {
                if (value != null)
                {
                    Set(() => SelectedPostponementFor22ndBirthday, ref _selectedPostponementFor22ndBirthday, value);
                }
                else
                {
                    // If they haven't selected a valid option, automatically assign the first available.
                    SelectedPostponementFor22ndBirthday = PostponementOptions.First();
                }
            }
        }

        /// <summary>
        /// Built once from the enum and reused by all three postponement selections until Undo
        /// clears it.
        /// </summary>
        public ObservableCollection<EnumInfo<PostponementOption>> PostponementOptions
        {
            get
            {
                if (_postponementOptions == null)
                    _postponementOptions = EnumHelper.GetEnumInfo<PostponementOption>();

                return _postponementOptions;
            }
        }

        /// <summary>
        /// A grouping change wipes every override, so it asks for confirmation when there are
        /// overrides and the current grouping is not None. Otherwise it applies at once by calling
        /// done with null.
        /// </summary>
        public EnumInfo<GroupEmployeeOption> SelectedGroupByOption
        {
            get { return _selectedGroupByOption; }
            set
            {
                if (value != null)
                {
                    Action<MessageArgs> done = ma =>
                                                   {
                                                       // A null message means no dialog was shown, and it
                                                       // is treated the same as Yes. On No nothing is
                                                       // changed.
                                                       if (ma == null || ma.Result == MessageResultEnum.Yes)
                                                       {
                                                           // We're to continue
                                                           if (Set(() => SelectedGroupByOption, ref _selectedGroupByOption, value))
                                                           {
                                                               // Changed.
                                                               DefaultSchemeOverrides.ToList().ForEach(o =>
                                                                                                           {
                                                                                                               // Each row's group is released before the rows are
                                                                                                               // cleared, so those groups count as free again.
                                                                                                               if (o.GroupBySelection != null)
                                                                                                               {
                                                                                                                   o.GroupBySelection.IsSelected = false;
                                                                                                               }
                                                                                                           });
                                                               DefaultSchemeOverrides.Clear();
                                                               RaisePropertyChanged(() => ShowDefaultSchemeOverrides);
                                                               RaisePropertyChanged(() => ShowPrompt);
                                                               RaisePropertyChanged(() => GroupHeading);
                                                               // The add command is told to recheck because its
                                                               // conditions depend on the grouping and on the row
                                                               // count.
                                                               AddDefaultSchemeOverrideCommand.RaiseCanExecuteChanged();
                                                               Validate();
                                                           }
                                                       }
                                                   };
                    // When called from Load, DefaultSchemeOverrides is still unset and yields an
                    // empty collection. Any() is then false, so the current selection, which may
                    // be null, is never dereferenced.
                    if (DefaultSchemeOverrides.Any() && SelectedGroupByOption.Value != GroupEmployeeOption.None)
                    {
                        _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                                   "You are about to change the method by which you group your employees and how you apply an alternative pension scheme to your default pension scheme. If you continue, all exceptions to your default scheme will be cleared and you will have to set up new exceptions. Do you want to continue?",
                                   done, MessageBoxButton.YesNo));
                    }
                    else
                    {
                        done(null);
                    }
                }
                else
                {
                    // If they haven't selected a valid option, automatically assign the first available.
                    SelectedGroupByOption = GroupByOptions.First();
                }
            }
        }

        /// <summary>
        /// Cached so that the Payroll filter in Load, which removes the cost centre option, stays
        /// in force. Undo drops it so the full list is rebuilt and filtered again on the next Load.
        /// </summary>
        public ObservableCollection<EnumInfo<GroupEmployeeOption>> GroupByOptions
        {
            get
            {
                if (_groupByCollection == null)
                    _groupByCollection = EnumHelper.GetEnumInfo<GroupEmployeeOption>();

                return _groupByCollection;
            }
        }

        /// <summary>
        /// Lazily read from storage and kept until Undo. GetGroupByList hands this list to the
        /// override rows.
        /// </summary>
        private IEnumerable<CostCentreWrapper> CostCentres
        {
            get
            {
                if (_costCentres == null)
                {
                    _costCentres = _settings.GetCostCentres().Data.WrapObjects<CostCentreWrapper, CostCentreDTO>();
                }
                return _costCentres;
            }
        } 

        /// <summary>
        /// Lazily read department list, held in the same way as the cost centres.
        /// </summary>
        private IEnumerable<DepartmentWrapper> Departments
        {
            get
            {
                if (_departments == null)
                {
                    _departments = _settings.GetDepartments().Data.WrapObjects<DepartmentWrapper, DepartmentDTO>();
                }
                return _departments;
            }
        }

        /// <summary>
        /// With no date it shows the NO_TPR placeholder. Otherwise the service works out the due
        /// date from the staging date, and it is formatted with DATE_TIME_FORMAT.
        /// </summary>
        public string TPRRegistrationDueDate
        {
            get
            {
                var resturnValue = string.Empty;
                if (TPRStagingDate.HasValue)
                {
                    resturnValue = _settings.GetTPRRegistrationDueDate(TPRStagingDate).Data.Value.ToString(DATE_TIME_FORMAT);
                }
                else
                {
                    return NO_TPR;
                }
                return resturnValue;
            }
        }

        public ObservableCollection<PensionSchemeOverrideWrapper> DefaultSchemeOverrides
        {
            // Before LoadDefaultSchemeOverrides, or after ClearDefaultSchemeOverrides, the getter
            // gives a new empty collection that is not stored, so callers can enumerate it without
            // a null check.
            get { return _defaultSchemeOverrides ?? (new ObservableCollection<PensionSchemeOverrideWrapper>()); }
            private set
            {
                // Replacing the collection changes whether it is empty, so ShowPrompt is
                // refreshed.
                if (Set(() => DefaultSchemeOverrides, ref _defaultSchemeOverrides, value))
                {
                    RaisePropertyChanged(() => ShowPrompt);
                }
            }
        }

        public RelayCommand DeleteDefaultSchemeOverrideCommand
        {
            get
            {
                if (_deleteDefaultSchemeOverrideCommand == null)
                {
                    // Enabled only while a row is selected; the SelectedDefaultSchemeOverride
                    // setter raises the recheck.
                    _deleteDefaultSchemeOverrideCommand = new RelayCommand(() => DeleteDefaultSchemeOverride(),
                                                                    () => SelectedDefaultSchemeOverride != null);
                }
                return _deleteDefaultSchemeOverrideCommand;
            }
        }

        public PensionSchemeOverrideWrapper SelectedDefaultSchemeOverride
        {
            get { return _selectedDefaultSchemeOverride; }
            set
            {
                if (Set(() => SelectedDefaultSchemeOverride, ref _selectedDefaultSchemeOverride, value))
                {
                    DeleteDefaultSchemeOverrideCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// True when there are no override rows, which is when the Prompt text is meant to appear.
        /// </summary>
        public bool ShowPrompt
        {
            get { return DefaultSchemeOverrides == null || !DefaultSchemeOverrides.Any(); }
        }

        public string Prompt
        {
            get
            {
                return "To add overrides set the 'Group employees by' setting to something other than None and choose Add.";
            }
        }

        public RelayCommand SetupPensionDataExchangeCommand
        {
            get
            {
                if (_setupPensionDataExchangeCommand == null)
                {
                    _setupPensionDataExchangeCommand = new RelayCommand(
                        () =>
                        {
                            ShowViewModel<SetupPDXMainViewModel>();
                            // Both visibility flags query the service on each read, so they are
                            // re-raised after the setup view returns.
                            RaisePropertyChanged(() => IsSetupPensionsDataExchangeVisible);
                            RaisePropertyChanged(() => IsSetupPensionsDataExchangeHidden);
                        },
                        () => true);
                }

                return _setupPensionDataExchangeCommand;
            }
        }

        public bool IsSetupPensionsDataExchangeVisible
        {
            // Shown while data services are not yet configured, according to the providers
            // service.
            get { return !_pdxService.SettingsOperations.IsDataServicesConfigured().Data; }
        }

        public bool IsSetupPensionsDataExchangeHidden
        {
            get { return !IsSetupPensionsDataExchangeVisible; }
        }

        public RelayCommand OpenManagementCentreExchangeCommand
        {
            get
            {
                if (_openManagementCentreExchangeCommand == null)
                {
                    _openManagementCentreExchangeCommand = new RelayCommand(
                        () => PDXManagementCentre.Instance.LaunchManagementCentre(),
                        () => true);
                }

                return _openManagementCentreExchangeCommand;
            }
        }

        public RelayCommand ManagedSyncedSchemesCommand
        {
            get
            {
                if (_manageSyncedSchemesCommand == null)
                {
                    _manageSyncedSchemesCommand = new RelayCommand(
                        () =>
                        {
                            ShowViewModel<SyncSchemesMainViewModel>();
                        },
                        () => true);
                }

                return _manageSyncedSchemesCommand;
            }
        }

        public RelayCommand ConfigureCyclicalSettingsCommand
        {
            get
            {
                if (_configureCyclicalSettingsCommand == null)
                {
                    _configureCyclicalSettingsCommand = new RelayCommand(
                        () =>
                        {
                            // An edited but unsaved duty start date must be stored before the
                            // cyclical settings view opens. If the user declines, that view is not
                            // opened.
                            if (this.HasTPRStagingDateChanged)
                            {
                            Action<MessageArgs> done = ma =>
                            {
                                    // Only the date and its post-staging update are written here,
                                    // and the other edits stay unsaved.
                                    if (ma.Result == MessageResultEnum.Yes)
                                {
                                    _settings.SetTPRStagingDate(CommandOperation.Save, TPRStagingDate);
                                    _settings.UpdatePostStagingDateDetails(TPRStagingDate);

                                        ShowViewModel<CyclicalSettingsViewModel>();
                                }
                            };

                            _dialogService.ShowMessage(View,
                                new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                                    "The duty start date has changed and needs to be saved before continuing. Do you want the date to be saved?",
                                     done, MessageBoxButton.YesNo));
                            }
                            else
                            {
                                ShowViewModel<CyclicalSettingsViewModel>();
                            }
                        },
                        () => true);
                }

                return _configureCyclicalSettingsCommand;
            }
        }

        /// <summary>
        /// Opens the worker postponement view; the command can always run.
        /// </summary>
        public RelayCommand WorkerPostponementCommand
        {
            get
            {
                if (_workerPostponementCommand == null)
                {
                    _workerPostponementCommand = new RelayCommand(
                        () =>
                        {
                            ShowViewModel<WorkerPostponementViewModel>();
                        },
                        () => true);
                }

                return _workerPostponementCommand;
            }
        }

        /// <summary>
        /// Needs a year end from the navigation arguments. The phasing button stays visible until
        /// the phasing state for that year is marked as confirmed by the user.
        /// </summary>
        public bool ShowPhasingSettings
        {
            get
            {
                if (ProgramYearEnd.HasValue)
                {
                    var phasingState = _aeService.PhasingOperations.GetPhasingState(ProgramYearEnd.Value).Data;
                    return !phasingState.UserConfirmed;
                }
                return false;
            }
        }

        public RelayCommand PhasingSettingsCommand
        {
            get
            {
                if (_phasingSettingsCommand == null)
                {
                    _phasingSettingsCommand = new RelayCommand(
                        () =>
                        {
                            // The state is read again on each run. If the year is still pre-phase
                            // or any pension is non-compliant, the settings view opens; otherwise
                            // the information view opens. Both get the same state.
                            var state = _aeService.PhasingOperations.GetPhasingState(ProgramYearEnd.Value).Data;
                            PhasingArgs args = new PhasingArgs() {PhasingState = state};
                            if (state.PrePhase || state.AnyNonCompliantPensions)
                            {
                                ShowViewModel<PhasingSettingsViewModel, PhasingArgs>(args);
                            }
                            else
                            {
                                ShowViewModel<PhasingInformationValidViewModel, PhasingArgs>(args);
                            }
                            // Afterwards the button's visibility is refreshed, since the view that
                            // was opened may have confirmed the phasing state.
                            RefreshPhasingUI();
                        },
                        () => true);
                }
                return _phasingSettingsCommand;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Routes the row's property changes to wrapper_PropertyChanged and records the row in
        /// _hooked.
        /// </summary>
        private void HookWrapper(PensionSchemeOverrideWrapper wrapper)
        {
            wrapper.PropertyChanged += wrapper_PropertyChanged;
            _hooked.Add(wrapper);
        }

        /// <summary>
        /// Reverses HookWrapper for one row.
        /// </summary>
        private void UnHookWrapper(PensionSchemeOverrideWrapper wrapper)
        {
            wrapper.PropertyChanged -= wrapper_PropertyChanged;
            _hooked.Remove(wrapper);
        }

        /// <summary>
        /// Reattaches every row after Validate has detached them.
        /// </summary>
        private void HookWrappers()
        {
            if (_defaultSchemeOverrides != null)
            {
                foreach (var wrapper in _defaultSchemeOverrides)
                {
                    HookWrapper(wrapper);
                }
            }
        }

        private void UnHookWrappers()
        {
            if (_defaultSchemeOverrides != null)
            {
                foreach (var wrapper in _defaultSchemeOverrides)
                {
                    UnHookWrapper(wrapper);
                }
            }
        }

        /// <summary>
        /// A row's validity change revalidates the whole screen, which keeps IsValid and the add
        /// command current. A group selection change makes every row refresh its filtered group
        /// list, so a group taken by one row is reflected in the others.
        /// </summary>
        private void wrapper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid")
            {
                Validate();
            }

            if (e.PropertyName == "GroupBySelection")
            {
                RefreshOverridesAvailableGroupByLists();
            }
        }

        /// <summary>
        /// Called whenever a group is selected or released, so every row recomputes which groups
        /// remain free.
        /// </summary>
        private void RefreshOverridesAvailableGroupByLists()
        {
            if (_defaultSchemeOverrides != null)
            {
                _defaultSchemeOverrides.ToList().ForEach(o =>
                                                             {
                                                                 // Raise a dummy property to force the delegation in the PensionSchemeOverrideWrapper so that its 'valid' state is refreshed.
                                                                 o.RaisePropertyChangedEvent("FilteredGroupByList");
                                                             });
            }
        }

        /// <summary>
        /// Asks before deleting the selected row. On Yes the row's group is freed, the row is
        /// detached and removed, and the screen is revalidated and refreshed.
        /// </summary>
        private void DeleteDefaultSchemeOverride()
        {
            Action<MessageArgs> done = ma =>
                                           {
                                               if (ma.Result == MessageResultEnum.Yes)
                                               {
                                                   if (SelectedDefaultSchemeOverride.GroupBySelection != null)
                                                   {
                                                       // Frees the group so another row, or a new row, can
                                                       // choose it.
                                                       SelectedDefaultSchemeOverride.GroupBySelection.IsSelected = false;
                                                   }
                                                   // Detached before removal so the removed row no
                                                   // longer calls Validate or refreshes lists.
                                                   UnHookWrapper(SelectedDefaultSchemeOverride);
                                                   DefaultSchemeOverrides.Remove(SelectedDefaultSchemeOverride);
                                                   SelectedDefaultSchemeOverride = null;
                                                   AddDefaultSchemeOverrideCommand.RaiseCanExecuteChanged();
                                                   RaisePropertyChanged(() => ShowPrompt);
                                                   Validate();
                                                   // The remaining rows refresh their filtered lists so
                                                   // that the freed group becomes available to them.
                                                   RefreshOverridesAvailableGroupByLists();
                                               }
                                           };
            _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "You are about to delete a default pension scheme. Are you sure you want to continue?", done, MessageBoxButton.YesNo));
        }


        public ICommand PrintCommand { get; private set; }

        /// <summary>
        /// Builds named parameters from the screen's current values, not the stored ones, and
        /// prints the settings report for the current process date.
        /// </summary>
        public void DoPrint()
        {
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

            // A missing default scheme is passed as null instead of dereferencing the wrapper.
            parameters.Add(new KeyValuePair<string, object>("DefaultPensionScheme", DefaultPensionScheme == null ? null : DefaultPensionScheme.DTO));
            parameters.Add(new KeyValuePair<string, object>("GroupEmployeeBy", SelectedGroupByOption.Value));
            parameters.Add(new KeyValuePair<string, object>("NewStarterPostponement", SelectedPostponementNewStartersOption.Value));
            parameters.Add(new KeyValuePair<string, object>("PaySpikePostponement", SelectedPostponementPaySpikeOption.Value));
            parameters.Add(new KeyValuePair<string, object>("TwentySecondPostponement", SelectedPostponementFor22ndBirthday.Value));
            parameters.Add(new KeyValuePair<string, object>("TPRStagingDate", TPRStagingDate));

            // Each override's edits go into a copy of its DTO for the report, so the report matches
            // the screen even before Save while the screen's overrides still report their changes.
            var printedOverrides = DefaultSchemeOverrides.Select(o => new PensionSchemeOverrideWrapper(new PensionSchemeOverrideDTO
                                                                     {
                                                                         Scheme = o.Scheme,
                                                                         GroupBy = o.GroupBy,
                                                                         GroupReference = o.GroupBySelection == null ? 0 : o.GroupBySelection.Reference
                                                                     })).ToList();
            parameters.Add(new KeyValuePair<string, object>("PensionSchemeOverrides", printedOverrides));

            _reportHelperService.DoPrint(_aeService.PaymentOperations.GetProcessDate().Data, "settings.report", parameters);
        }

        #endregion Private Methods

        /// <summary>
        /// Fixed at false, so the theme chooser bound to it stays hidden.
        /// </summary>
        public bool ShowThemes => false;

        /// <summary>
        /// Built once from the theme enum.
        /// </summary>
        public IEnumerable<EnumInfo<ThemesEnum>> Themes
        {
            get
            {
                if (_themes == null)
                {
                    _themes = EnumHelper.GetEnumInfo<ThemesEnum>();
                }

                return _themes;
            }
        }

        public EnumInfo<ThemesEnum> SelectedTheme
        {
            // Finds the entry for the theme currently in use; First throws if that theme is not in
            // the list.
            get { return Themes.Where(t => t.Value == ResourceHelper.CurrentTheme).First(); }
            set
            {
                // The theme is switched for the whole application only when the choice differs
                // from the current one.
                if (value != SelectedTheme)
                {
                    ResourceHelper.ChangeTheme(Application.Current, value.Value);
                }
            }
        }

        /// <summary>
        /// The navigation arguments cast to a nullable date. When it has no value the phasing
        /// button stays hidden.
        /// </summary>
        private DateTime? ProgramYearEnd => (DateTime?) (_arguments);

        private void RefreshPhasingUI()
        {
            // Makes the view reread ShowPhasingSettings, which queries the phasing state again.
            RaisePropertyChanged(nameof(ShowPhasingSettings));
        }
    }
}
