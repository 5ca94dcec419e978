/*
 * Backs a pension settings screen. Initialise loads the stored settings once, copies legislation
 * values, provider and employer type into bindable properties, and filters the full tier list by
 * the selected date and contribution basis into SelectableTiers. Changing SelectedDate or
 * ContributionBasedOn rebuilds the tiers, and a rebuild or a new employer type recomputes
 * EmployersContribution from the first tier. OnSave reads the settings afresh, writes the edited
 * values into them, and on success broadcasts a message and closes. OnClosing asks before
 * discarding edits that HasChanged detects, then Undo clears the cached state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.UI.Helpers;
using GARRADEX.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Common.UI.ViewModel;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.ViewModels
{
    public class GARRADEXSettingsViewModel : PersistingViewModel
    {
        #region privates

        private readonly IDialogService _dialogService;
        private readonly ISettingsOperations _settings;
        private readonly IAppServiceGARRADEX _garradexService;
        private ICollection<PensionTierDTO> _allPensionTierDtos;
        private SettingsDTO _settingsDto;
        private bool _isPreviousYearBasis;
        private bool _isCurrentYearBasis;
        private bool _activated;
        private Visibility _visibleHidden;
        private Visibility _visibleCollapsed;
        private Visibility _adornerVisibility;
        private Visibility _contributionVisibility;
        private Visibility _wholeTimeEquivalentVisibility;
        private double _wholeTimeEquivalent;
        private double? _selectedPayFactor;
        private List<double> _payFactorOptions;
        private double? _employersContribution;
        private TieredObjectCollection _selectableTiers;
        private IEnumerable<DateTime> _dateFrom;
        private DateTime _selectedDate;
        private ContributionBasedOn _contributionBasedOn;
        private ObservableCollection<EnumInfo<TieredPensionProvider>> _tieredPensionProviders;
        private EnumInfo<TieredPensionProvider> _selectedProvider;
        private ObservableCollection<EnumInfo<GARRADEXEmployerType>> _GARRADEXEmployerType;
        private EnumInfo<GARRADEXEmployerType> _selectedGARRADEXEmployerType;
        /// <summary>
        /// The process date is fetched from the company operations on the first read of ProcessDate
        /// and kept for the life of the view model. Both structure-dependent visibility properties
        /// read it.
        /// </summary>
        private Lazy<DateTime> _processDate;
        #endregion
        public GARRADEXSettingsViewModel(INavigationService ns, IAppServiceGARRADEX garradexService, IDialogService ds) : base(ns)
        {
            _dialogService = ds;
            _garradexService = garradexService;
            _settings = garradexService.SettingsOperations;
            // The lambda defers the service call, so constructing the view model makes no company
            // call.
            _processDate = new Lazy<DateTime>(() => _garradexService.CompanyOperations.GetProcessDate().Data);
        }

        #region Properties
        public string Context
        {
            get { return ResourceHelper.GetString("Intro"); }
        }

        /// <summary>
        /// Load runs before the base initialisation, so the properties already hold stored values
        /// when it runs.
        /// </summary>
        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            Load();
            base.Initialise(view);
        }

        private void Load()
        {
            // This DTO stays the source for RefreshData. _allPensionTierDtos refers to its tier
            // collection, which LoadTiers filters.
            _settingsDto = _settings.GetSettings().Data;
            _allPensionTierDtos = _settingsDto.PensionTiers;
            // The Activated setter enables validation when the value is true. When the value is
            // false it calls RefreshData itself, so RefreshData then runs a second time on the
            // next line.
            Activated = _settingsDto.Enabled;
            RefreshData();
        }

        private void RefreshData()
        {
            PayFactorOptions = _settingsDto.Legislation.PayFactors;
            WholeTimeEquivalent = _settingsDto.Legislation.DefaultWTEHours.Value;
            // A missing, zero or negative stored pay factor becomes null. For example, 0 gives no
            // selection, which then fails the Required rule on SelectedPayFactor.
            SelectedPayFactor = _settingsDto.Legislation.PayFactor > 0 ? _settingsDto.Legislation.PayFactor : null;
            // DateFrom holds a deferred query. Distinct keeps first-seen order, so Last picks the
            // last distinct ValidFrom in list order, not the latest date.
            DateFrom = _settingsDto.PensionTiers.Select(m => m.ValidFrom).Distinct();
            // A default date means no stored view date. In that case Last needs at least one tier.
            // Setting SelectedDate also runs LoadTiers.
            SelectedDate = _settingsDto.ViewTiersFrom != default(DateTime) ? _settingsDto.ViewTiersFrom : DateFrom.Last();
            // This sets ContributionBasedOn to the previous-year basis, which loads the tiers
            // again before the employer type is applied below.
            IsPreviousYearBasis = true;
            // FirstOrDefault yields null when no option matches; OnSave then leaves the stored
            // provider untouched.
            SelectedProvider = TieredPensionProviders.FirstOrDefault(p => p.Value == _settingsDto.PensionProvider);
            // The setter calls UpdateEmployerContributionRate, which reads the first selectable
            // tier. A non-null match therefore needs SelectableTiers to be non-empty at this
            // point.
            SelectedGARRADEXEmployerType = GARRADEXEmployerType.FirstOrDefault(p => p.Value == _settingsDto.EmployerType);  
            // Rebuilds the tiers with the final date and basis; LoadTiers updates the rate only
            // when tiers exist.
            LoadTiers();
         }

        public bool Activated
        {
            get { return _activated; }
            set
            {
                // The three visibility properties are computed from Activated, so bindings are
                // told to re-read them.
                Set(() => Activated, ref _activated, value);
                RaisePropertyChanged(() => VisibleHidden);
                RaisePropertyChanged(() => VisibleCollapsed);
                RaisePropertyChanged(() => AdornerVisibility);

                // The else branch covers both deactivation and activation while validation is
                // already on.
                if (value && !IsValidationEnabled)
                {
                    EnableValidation();
                }
                else
                {
                    DisableValidation();//Need to this set to false for the Undo to set the screen again back to its original state.
                    // RefreshData reads the _settingsDto captured in Load, so the fields revert to
                    // the values loaded at initialisation.
                    if (!value)
                        RefreshData(); // Fetch the last save so if back time changes.
                }


            }
        }

        public Visibility VisibleHidden
        {
            // Computed on every read. Hidden keeps the layout space, whereas VisibleCollapsed
            // removes it.
            get { return _visibleHidden = Activated ? Visibility.Visible : Visibility.Hidden; }
        }

        public Visibility VisibleCollapsed
        {
            get { return _visibleCollapsed = Activated ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility AdornerVisibility
        {
            // The inverse of VisibleHidden: the adorner shows while the module is not activated.
            get { return _adornerVisibility = Activated ? Visibility.Hidden : Visibility.Visible; }
        }
        public Visibility ContributionVisibility
        {
            // This and WholeTimeEquivalentVisibility are opposites. Under the new contribution
            // structure for the process date, the contribution is shown and the whole time
            // equivalent is collapsed.
            get { return _contributionVisibility = GARRADEXHelper.UseNewContributionStructure(ProcessDate) ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility WholeTimeEquivalentVisibility
        {
            get { return _wholeTimeEquivalentVisibility = GARRADEXHelper.UseNewContributionStructure(ProcessDate) ? Visibility.Collapsed : Visibility.Visible; }
        }
        /// <summary>
        /// The string bounds are parsed as doubles, giving an accepted range of 0.0 to 99.9
        /// inclusive.
        /// </summary>
        [Required(ErrorMessage = "You must enter a whole time equivalent value.")]
        [Range(typeof(double), "00.0", "99.9", ErrorMessage = "You must enter a whole time equivalent value.")]
        public double WholeTimeEquivalent
        {
            get { return _wholeTimeEquivalent; }
            set { Set(() => WholeTimeEquivalent, ref _wholeTimeEquivalent, value); }
        }
        /// <summary>
        /// Only null fails this rule; RefreshData produces null when the stored factor is not
        /// positive.
        /// </summary>
        [Required(ErrorMessage = "You must choose a pay calculation value.")]
        public double? SelectedPayFactor
        {
            get { return _selectedPayFactor; }
            set { Set(() => SelectedPayFactor, ref _selectedPayFactor, value); }
        }

        public List<double> PayFactorOptions
        {
            get { return _payFactorOptions; }
            set { Set(() => PayFactorOptions, ref _payFactorOptions, value); }
        }
        public double? EmployersContribution {
            get { return _employersContribution; }
            set { Set(() => EmployersContribution, ref _employersContribution, value); }
        }
        /// <summary>
        /// The setter is private because LoadTiers is what replaces the collection.
        /// </summary>
        public TieredObjectCollection SelectableTiers
        {
            get { return _selectableTiers; }
            private set { Set(() => SelectableTiers, ref _selectableTiers, value); }
        }

        /// <summary>
        /// Holds the query from RefreshData, so it is re-evaluated on each enumeration.
        /// </summary>
        public IEnumerable<DateTime> DateFrom
        {
            get { return _dateFrom; }
            set { Set(() => DateFrom, ref _dateFrom, value); }
        }

        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            // LoadTiers runs after every assignment, whatever Set does with an equal value.
            set { Set(() => SelectedDate, ref _selectedDate, value); LoadTiers(); }
        }

        public ContributionBasedOn ContributionBasedOn
        {
            get { return _contributionBasedOn; }
            set { Set(() => ContributionBasedOn, ref _contributionBasedOn, value); LoadTiers(); }
        }

        public ObservableCollection<EnumInfo<TieredPensionProvider>> TieredPensionProviders
        {
            // Created on first read and cached in the field.
            get { return _tieredPensionProviders ?? (_tieredPensionProviders = EnumHelper.GetEnumInfo<TieredPensionProvider>()); }
        }
        public EnumInfo<TieredPensionProvider> SelectedProvider
        {
            get { return _selectedProvider; }
            set { Set(() => SelectedProvider, ref _selectedProvider, value); }
        }



        public ObservableCollection<EnumInfo<GARRADEXEmployerType>> GARRADEXEmployerType
        {
            get { return _GARRADEXEmployerType ?? (_GARRADEXEmployerType = EnumHelper.GetEnumInfo<GARRADEXEmployerType>()); }
            
             }
        public EnumInfo<GARRADEXEmployerType> SelectedGARRADEXEmployerType
        {
            get { return _selectedGARRADEXEmployerType; }
            // Recomputes the contribution at once from the first selectable tier.
            set { Set(() => SelectedGARRADEXEmployerType, ref _selectedGARRADEXEmployerType, value); UpdateEmployerContributionRate(value); }
        }
        /// <summary>
        /// Each read calls GetSettings again and returns the Description attribute text of the
        /// stored provider, not of SelectedProvider.
        /// </summary>
        private string CurrentProvider
        {
            get { return EnumHelper.GetAttribute<DescriptionAttribute, TieredPensionProvider>(_settings.GetSettings().Data.PensionProvider).Description; }
        }

        private void UpdateEmployerContributionRate(EnumInfo<GARRADEXEmployerType> selectedGARRADEXEmployerType)
        {
            
            // Only MedicalSchool uses the medical school rate. Employer and any other value use
            // the employer rate. Either way the rate comes from the first tier.
            switch (selectedGARRADEXEmployerType.Value)
            {
                case SDK.API.Interfaces.Enumerations.GARRADEXEmployerType.Employer:
                    EmployersContribution = SelectableTiers.First().EmployerContributionRate;
                    break;
                case SDK.API.Interfaces.Enumerations.GARRADEXEmployerType.MedicalSchool:
                    EmployersContribution = SelectableTiers.First().MedicalSchoolContributionRate;
                    break;
                default:
                    EmployersContribution = SelectableTiers.First().EmployerContributionRate;
                    break;
            }
            RaisePropertyChanged("EmployersContribution");
        }
        /// <summary>
        /// The getter ignores _isPreviousYearBasis and reads ContributionBasedOn. Setting false
        /// leaves the basis unchanged, so the two radio options stay consistent.
        /// </summary>
        public bool IsPreviousYearBasis
        {
            get { return ContributionBasedOn == ContributionBasedOn.PensionablePayPreviousYear; }
            set
            {
                // Raising both names after the change makes the opposite option refresh as well.
                Set("IsPreviousYearBasis", ref _isPreviousYearBasis, value);
                if (_isPreviousYearBasis)
                    ContributionBasedOn = ContributionBasedOn.PensionablePayPreviousYear;
                RaisePropertyChanged("IsPreviousYearBasis");
                RaisePropertyChanged("IsCurrentYearBasis");
            }
        }

        public bool IsCurrentYearBasis
        {
            get { return ContributionBasedOn == ContributionBasedOn.PensionablePayCurrentYear; }
            set
            {
                // Mirrors IsPreviousYearBasis: only a true value switches the basis, which reloads
                // the tiers.
                Set("IsCurrentYearBasis", ref _isCurrentYearBasis, value);
                if (_isCurrentYearBasis)
                    ContributionBasedOn = ContributionBasedOn.PensionablePayCurrentYear;
                RaisePropertyChanged("IsPreviousYearBasis");
                RaisePropertyChanged("IsCurrentYearBasis");
            }
        }

        public DateTime ProcessDate
        {
            get { return _processDate.Value; }
        }

        #endregion
        private void LoadTiers()
        {
            // Tiers must match the selected date exactly and the current basis. No match gives an
            // empty collection, and the contribution rate keeps its previous value.
            var pensionTierDtos = _allPensionTierDtos.Where(i => i.ValidFrom == Convert.ToDateTime(SelectedDate) && i.ContributionBasedOn == this.ContributionBasedOn);
            var pensionTierWrappers = CreatePensionTierWrappers(pensionTierDtos);

            SelectableTiers = new TieredObjectCollection(pensionTierWrappers);
            // Both guards protect UpdateEmployerContributionRate, which dereferences the selection
            // and the first tier.
            if (SelectedGARRADEXEmployerType != null && SelectableTiers.Any())
                UpdateEmployerContributionRate(SelectedGARRADEXEmployerType);
        }
        private IEnumerable<PensionTierWrapper> CreatePensionTierWrappers(IEnumerable<PensionTierDTO> pensionDtos)
        {
            // Each DTO is wrapped through PensionTierWrapperCreator, which hands every wrapper the
            // module service.
            return Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<PensionTierWrapper, PensionTierDTO>(pensionDtos,
                PensionTierWrapperCreator);
        }

        private PensionTierWrapper PensionTierWrapperCreator(PensionTierDTO arg)
        {
            return new PensionTierWrapper(arg,_garradexService);
        }



        #region Overrides

        /// <summary>
        /// Settings are re-read before editing, so stored values that are not on this screen are
        /// kept. SelectedGARRADEXEmployerType must be set. IsBusy is cleared in finally even if a
        /// call throws. When validation fails, the screen stays open.
        /// </summary>
        protected override void OnSave()
        {
            try
            {
                IsBusy = true;
                SettingsDTO updatedSettings = _settings.GetSettings().Data;
                updatedSettings.Enabled = Activated;
                updatedSettings.Legislation.DefaultWTEHours = WholeTimeEquivalent;
                updatedSettings.Legislation.PayFactor = SelectedPayFactor;
                updatedSettings.EmployerType = SelectedGARRADEXEmployerType.Value;
                if (SelectedProvider != null)
                    updatedSettings.PensionProvider = SelectedProvider.Value;
                var result = _settings.UpdateSettings(CommandOperation.Execute, updatedSettings);

                if (result.Validation.Succeeded)
                {
                    MessengerInstance.Send(new TieredPensionBroadcastMessage(TieredPensionBroadcastMessageEnum.SettingsSaved));
                    // The close callback does nothing further.
                    OnRequestClose(q => { });
                }
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// There are three outcomes. A non-cancellable screen refuses to close. An unchanged screen
        /// runs Undo and closes. A changed screen asks first: Yes runs Undo and closes, No keeps
        /// the edits open.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            bool canClose = true;
            if (IsCancellable)
            {
                if (HasChanged)
                {

                    Action<MessageArgs> messageResultAction = ma =>
                    {
                        canClose = ma.Result == MessageResultEnum.Yes;
                        if (canClose)
                            Undo();
                        closingAction(canClose);
                    };

                    // The dialog callback reports the result itself, so the return below stops
                    // closingAction from being called a second time.
                    _dialogService.ShowMessage(View,
                        new QuestionMessageArgs(
                            ResourceHelper.GetString("ModuleName"),
                            ResourceHelper.GetString("QuitPrompt"),
                            messageResultAction,
                            MessageBoxButton.YesNo));
                    return;
                }

                else
                    if (canClose)
                    Undo();
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }

        #endregion

        #region IValidation

        /// <summary>
        /// The setter discards its value, so the text always comes from the resource.
        /// </summary>
        public override string GeneralValidationFailureText
        {
            get { return UK.Payroll.Common.Theme.ResourceHelper.GetString("SaveValidationText"); }
            protected set { }
        }

        #endregion

        #region Method

        /// <summary>
        /// Writes backing fields directly, so no change notifications are raised. _settingsDto and
        /// the provider options are kept.
        /// </summary>
        private void Undo()
        {
            _activated = false;
            _selectedPayFactor = null;
            _allPensionTierDtos = null;
            _dateFrom = null;
            _employersContribution = null;
            _payFactorOptions = null;
            _selectableTiers = null;
            _selectedProvider = null;
            _GARRADEXEmployerType = null;
            _selectedGARRADEXEmployerType = null;
        }
        private bool HasChanged
        {
            get
            {
                // Before initialisation nothing has been loaded, so nothing counts as changed.
                if (!IsInitialised)
                    return false;

                // A fresh read of the stored settings is the baseline, rather than the values
                // captured at Load.
                var original = _settings.GetSettings().Data;
                // Find basic changes
                var wasActivatedChanged = original.Enabled != Activated;
                // For example, a stored value of 37.5 against an edited 40 reports a change. Date,
                // basis, provider and employer type are not compared.
                var wtehoursChanged = original.Legislation.DefaultWTEHours != WholeTimeEquivalent;
                // A cleared pay factor (null) does not count as a change.
                var payFactorChanged = SelectedPayFactor != null && (original.Legislation.PayFactor != SelectedPayFactor);
                return wasActivatedChanged || wtehoursChanged || payFactorChanged;
            }
        }

        #endregion
    }
}
