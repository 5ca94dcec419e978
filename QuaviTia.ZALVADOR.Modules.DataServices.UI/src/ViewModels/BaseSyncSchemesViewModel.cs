/*
 * Base view model for matching provider (PDX) pension schemes to payroll (company) schemes and
 * preparing the result for a later step. Derived classes fill PDXSchemes, and CompanySchemes is
 * loaded from the auto-enrolment service. When a PDX scheme is selected, FilteredItems is narrowed
 * to compatible company schemes. Matching moves the PDX scheme into MatchedPDXSchemes and into a
 * MatchedSchemesWrapper group, keyed by Reference. Adding a scheme creates a payroll scheme from
 * the selected PDX scheme and then matches it, while unmatching reverses this and deletes payroll
 * schemes this view model created once no group still uses them. Every IsSelected change on a
 * hooked item goes through ItemPropertyChanged, which re-raises the Enable* flags and refreshes
 * the filter and match status.
 */
using Common.UI.Helpers;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using PensionProviders.AppServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// Abstract base for the scheme-sync screens. Nothing here adds to PreviouslyMatchedPDXSchemes,
    /// and entries leave it only through UnmatchExistingPayrollScheme.
    /// </summary>
    public abstract class BaseSyncSchemesViewModel : DataServicesViewModelBase
    {
        #region Constants

        protected readonly Druid.MVVM.WPF.Services.INavigationService _ns;
        /// <summary>
        /// Used for the Upgrade call in the constructor and for reading synced PDX schemes.
        /// </summary>
        protected readonly IAppServiceProviders _pdxService;
        protected readonly Druid.MVVM.WPF.Services.IDialogService _dialogService;
        /// <summary>
        /// Reads payroll schemes and creates, updates and deletes them through
        /// JsonImportOperations.
        /// </summary>
        protected readonly Autoenrolment.AppServices.Interfaces.IAppServiceAE _aeService;

        /// <summary>
        /// In FilterPensionSchemes, a company reference that trims to exactly this many characters
        /// also matches when it is contained in the PDX reference. For example, "AB123" matches
        /// "XAB123Y".
        /// </summary>
        protected const int TPP_PROVIDER_REF_MIN_LENGTH = 5;
        #endregion

        #region Fields

        private ICommand _createMatchCommand;

        private ICommand _addSchemeCommand;

        private ICommand _clearCommand;

        private ICommand _unmatchSchemeCommand;

        private ICommand _unmatchExistingSchemeCommand;

        /// <summary>
        /// Company schemes offered for the currently selected PDX scheme. FilterPensionSchemes
        /// replaces this collection rather than editing it.
        /// </summary>
        protected ObservableCollection<CompanyPensionSchemeWrapper> _filteredItems = new ObservableCollection<CompanyPensionSchemeWrapper>();
        protected ObservableCollection<CompanyPensionSchemeWrapper> _companySchemes = new ObservableCollection<CompanyPensionSchemeWrapper>();
        protected ObservableCollection<DataServicesPensionSchemeWrapper> _pdxSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        /// <summary>
        /// PDX schemes matched in this session. Its count drives ProgressValue, HasChanges, IsValid
        /// and ProgressBarText.
        /// </summary>
        protected ObservableCollection<DataServicesPensionSchemeWrapper> _matchedPdxSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        /// <summary>
        /// Filled only by UnmatchExistingPayrollScheme and handed on as RemovedItemsForNextStep.
        /// </summary>
        protected ObservableCollection<DataServicesPensionSchemeWrapper> _unmatchedPdxSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        protected ObservableCollection<DataServicesPensionSchemeWrapper> _previouslyMatchedPdxSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        /// <summary>
        /// One group per payroll Reference, each holding every PDX scheme matched to that payroll
        /// scheme.
        /// </summary>
        protected ObservableCollection<MatchedSchemesWrapper> _matchedSchemes = new ObservableCollection<MatchedSchemesWrapper>();
        /// <summary>
        /// DTOs of PDX schemes that AddSchemeToPayroll turned into payroll schemes. It blocks a
        /// second create, disables AddScheme, and tells UnmatchPayrollScheme what to delete.
        /// Membership uses List.Contains, so it depends on how the DTO compares for equality.
        /// </summary>
        protected List<Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO> _addedSchemes = new List<Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>();
        private int _maxProgress;
        private int _progressValue;

        #endregion

        #region Constructors

        protected BaseSyncSchemesViewModel(Druid.MVVM.WPF.Services.INavigationService ns, IAppServiceProviders ps, Druid.MVVM.WPF.Services.IDialogService ds, Autoenrolment.AppServices.Interfaces.IAppServiceAE ae)
            : base(ns)
        {
            // Goes through the property setters, so change notifications fire before any service
            // is stored.
            MaxProgress = 0;
            ProgressValue = 0;
            _ns = ns;
            _pdxService = ps;
            _dialogService = ds;
            _aeService = ae;

            // Runs on every construction, before any scheme data is read from either service.
            _pdxService.PayrollOperations.Upgrade();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Item Property Changed. 
        /// </summary>
        protected override void ItemPropertyChanged<T>(T item, string propertyName)
        {
            // Only IsSelected is handled, and other property changes from hooked items are
            // ignored. Any selection change on a hooked company, PDX or matched item lands here,
            // including the bulk deselection done by MatchScheme.
            switch (propertyName)
            {
                case "IsSelected":

                    RaisePropertyChanged(() => this.EnableUndo);
                    RaisePropertyChanged(() => this.EnableUndoExisting);
                    RaisePropertyChanged(() => this.EnableMatch);
                    RaisePropertyChanged(() => this.EnableAddScheme);
                    RaisePropertyChanged(() => this.EnableClear);

                    // The filter is refreshed first, then the match status is recomputed for every
                    // item in CompanySchemes, not just the filtered ones.
                    LoadFilteredSchemes();                
                    DoSchemesMatch();

                    break;
            }
        }

        /// <summary>
        /// Replaces CompanySchemes with fresh wrappers, which the setter hooks. When the result has
        /// no Data, the current list is kept unchanged.
        /// </summary>
        protected void RefreshCompanySchemes()
        {
            var payrollSchemesResult = _aeService.PensionSchemeOperations.GetPensionSchemesForDataServices();
            if (payrollSchemesResult.Data != null)
            {
                CompanySchemes = new ObservableCollection<CompanyPensionSchemeWrapper>(WrapperFactory.WrapObjects<CompanyPensionSchemeWrapper, Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>(payrollSchemesResult.Data, newDto => new CompanyPensionSchemeWrapper(newDto)));
            }
        }

        /// <summary>
        /// Creates a payroll scheme from the first selected PDX scheme and matches the two.
        /// EnableAddScheme requires that no company scheme is selected, so the later MatchScheme
        /// falls back to the property-based lookup in MatchToPayrollScheme. That lookup should find
        /// the scheme just created among the reloaded CompanySchemes.
        /// </summary>
        protected void AddSchemeToPayroll()
        {
            var pdxScheme = PDXSchemes.FirstOrDefault(pdx => pdx.IsSelected);

            if (pdxScheme != null)
            {
                // Snapshot of the PDX scheme as a DTO. This object is what gets created, recorded
                // in _addedSchemes and later deleted.
                var addedScheme = pdxScheme.Save();

                try
                {
                    // Skips the create call when the same DTO was already added in this session.
                    if (!_addedSchemes.Contains(addedScheme))
                    {
                        _aeService.JsonImportOperations.CreatePensionScheme(SDK.API.Interfaces.CommandOperation.Execute, addedScheme);
                    }
                }
                catch (Exception e)
                {
                    throw;
                }

                //We need to refresh the collection if we've just added a new scheme
                if (!_addedSchemes.Contains(addedScheme))
                {
                    var payrollSchemesResult = _aeService.PensionSchemeOperations.GetPensionSchemesForDataServices();
                    var pdxResult = _pdxService.PayrollOperations.GetSyncedPDXSchemes().Data;

                    // When the reload returns no Data, the DTO is still recorded in _addedSchemes,
                    // but no match is made and its Reference stays unset.
                    if (payrollSchemesResult.Data != null)
                    {
                        CompanySchemes = new ObservableCollection<CompanyPensionSchemeWrapper>(WrapperFactory.WrapObjects<CompanyPensionSchemeWrapper, Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>(payrollSchemesResult.Data, newDto => new CompanyPensionSchemeWrapper(newDto)));
                        // Refilters so the new payroll scheme appears in FilteredItems before
                        // matching.
                        FilterPensionSchemes();

                        var reference = MatchScheme();
                        // Stores the match group's reference on the DTO. UnmatchPayrollScheme
                        // finds this entry by that Reference when deciding whether to delete the
                        // payroll scheme.
                        addedScheme.Reference = reference;
                    }

                    _addedSchemes.Add(addedScheme);
                }
            }
        }

        /// <summary>
        /// Asks a Yes/No question using the ModuleName and AddPayrollScheme resource strings. Only
        /// a Yes answer, delivered through the callback, runs AddSchemeToPayroll.
        /// </summary>
        protected void OnAddSchemeToPayroll()
        {
            Action<Druid.MVVM.WPF.Services.MessageArgs> callback = ma =>
            {
                if (ma.Result == Druid.MVVM.WPF.Services.MessageResultEnum.Yes)
                {
                    AddSchemeToPayroll();
                }
            };

            _dialogService.ShowMessage(VisualTreeHelpers.GetParentView(View),
            new Druid.MVVM.WPF.Services.QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("AddPayrollScheme"), callback, MessageBoxButton.YesNo));
        }

        /// <summary>
        /// Links a PDX scheme to a payroll scheme and returns the match group's Reference. A
        /// selected company scheme always wins.
        /// </summary>
        protected int MatchToPayrollScheme(DataServicesPensionSchemeWrapper pdxScheme)
        {
            var payrollScheme = CompanySchemes.FirstOrDefault(cs => cs.IsSelected);
            if (payrollScheme == null)
            {
                // The fallback is the last company scheme with equal description, provider and
                // reference, and both amounts within 0.005. For example, 5.000 against 5.004
                // matches, but 5.00 against 5.01 does not.
                payrollScheme = CompanySchemes.LastOrDefault(cs => cs.PensionDescription == pdxScheme.PensionDescription && cs.Provider == pdxScheme.Provider && cs.ProvidersReference == pdxScheme.ProvidersReference &&
                    Math.Abs(cs.EmployeePercentageOrAmountToDeduct.Value - pdxScheme.EmployeePercentageOrAmountToDeduct.Value) < 0.005 && Math.Abs(cs.EmployerPercentageOrAmountToDeduct.Value - pdxScheme.EmployerPercentageOrAmountToDeduct.Value) < 0.005);
            }

            // Payroll values are copied into a new DTO so the group wraps its own copy rather than
            // the live company wrapper.
            var pdxSchemeDto = new Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO();
            payrollScheme.CopyValues(pdxSchemeDto);

            var matchScheme = new MatchedSchemesWrapper(pdxSchemeDto, payrollScheme.PensionDescription);

            // Deselecting raises ItemPropertyChanged, which re-evaluates the Enable* flags while
            // the scheme is still in PDXSchemes.
            pdxScheme.IsSelected = false;

            // Several PDX schemes can map to one payroll scheme. If a group with this Reference
            // already exists, the scheme joins it and takes that group's payroll description.
            if (this.MatchedSchemes.Any(matched => matched.Reference == matchScheme.Reference))
            {
                var existing = MatchedSchemes.FirstOrDefault(matched => matched.Reference == matchScheme.Reference);
                pdxScheme.PayrollPensionDescription = existing.PayrollPensionDesciption;
                existing.MatchedSchemes.Add(pdxScheme);
            }
            else
            {
                pdxScheme.PayrollPensionDescription = matchScheme.PayrollPensionDesciption;
                matchScheme.MatchedSchemes.Add(pdxScheme);
                MatchedSchemes.Add(matchScheme);
            }

            MatchedPDXSchemes.Add(pdxScheme);

            // When the references differ, the payroll scheme takes the PDX reference and is saved.
            // For example, payroll "AB123" matched through the five-character rule to "XAB123Y" is
            // rewritten as "XAB123Y".
            if (payrollScheme.ProvidersReference != pdxScheme.ProvidersReference)
            {
                payrollScheme.ProvidersReference = pdxScheme.ProvidersReference;
                _aeService.JsonImportOperations.UpdatePensionScheme(SDK.API.Interfaces.CommandOperation.Execute, payrollScheme.Save());
            }

            // Hooks MatchedPDXSchemes again so the newly added item reports its selection changes.
            HookPropertyChanged(MatchedPDXSchemes);
            return matchScheme.Reference;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Create Match Command 
        /// </summary>
        public ICommand CreateMatchCommand
            => _createMatchCommand ?? (_createMatchCommand = new RelayCommand(CallMatchScheme));

        /// <summary>
        /// Add Scheme Command 
        /// </summary>
        public ICommand AddSchemeCommand
            => _addSchemeCommand ?? (_addSchemeCommand = new RelayCommand(OnAddSchemeToPayroll));

        /// <summary>
        /// Clear Payroll Command
        /// </summary>
        public ICommand ClearCommand
            => _clearCommand ?? (_clearCommand = new RelayCommand(ClearPayrollCollection));

        /// <summary>
        /// Unmatch Scheme Command
        /// </summary>
        public ICommand UnmatchSchemeCommand
            => _unmatchSchemeCommand ?? (_unmatchSchemeCommand = new RelayCommand(UnmatchPayrollScheme));

        /// <summary>
        /// Unmatch Existing Scheme Command
        /// </summary>
        public ICommand UnmatchExistingSchemeCommand
            => _unmatchExistingSchemeCommand ?? (_unmatchExistingSchemeCommand = new RelayCommand(UnmatchExistingPayrollScheme));

        #endregion

        #region Properties

        /// <summary>
        /// Maximum Progress bar range. 
        /// </summary>
        public int MaxProgress
        {
            get => _maxProgress;
            // Set only raises a change when the value actually differs.
            set => Set(() => this.MaxProgress, ref _maxProgress, value);
        }

        /// <summary>
        /// Number of schemes matched in this session. UnmatchPayrollScheme decrements it, but
        /// RefreshScreen overwrites it with MatchedPDXSchemes.Count().
        /// </summary>
        public int ProgressValue
        {
            get => _progressValue;
            set => Set(() => this.ProgressValue, ref _progressValue, value);
        }

        /// <summary>
        /// True as soon as one PDX scheme has been matched in this session. It has the same rule as
        /// IsValid.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return MatchedPDXSchemes != null ? MatchedPDXSchemes.Any() : false;
            }
        }

        /// <summary>
        /// True only when no PDX schemes remain and at least one was matched. For example, 0 left
        /// and 3 matched gives true, 0 left and 0 matched gives false, and 1 left gives false.
        /// </summary>
        public bool AreAllPDXSchemesMatchedToPayrollScheme
        {
            get
            {
                return PDXSchemes == null || !PDXSchemes.Any() ? MatchedPDXSchemes != null ? MatchedPDXSchemes.Any() : false : false;
            }
        }

        /// <summary>
        /// Tri-state check box over MatchedPDXSchemes. Setting null changes nothing, and the getter
        /// returns false for an empty list.
        /// </summary>
        public bool? AreAllSelected
        {
            get => CheckAreAllSelected();
            set
            {
                if (value == true)
                {
                    SelectAll();
                }
                else if (value == false)
                {
                    ClearSelections();
                }
            }
        }

        /// <summary>
        /// Same tri-state behaviour as AreAllSelected, applied to PreviouslyMatchedPDXSchemes.
        /// </summary>
        public bool? AreAllExistingMatchesSelected
        {
            get => CheckAreAllExistingMatchesSelected();
            set
            {
                if (value == true)
                {
                    SelectAllExistingMatches();
                }
                else if (value == false)
                {
                    ClearSelectionsOnExistingMatches();
                }
            }
        }

        public bool ShowPreviousMatches
        {
            get
            {
                return PreviouslyMatchedPDXSchemes != null ? PreviouslyMatchedPDXSchemes.Any() : false;
            }
        }


        /// <summary>
        /// Returns a new collection on each read, so later edits to MatchedSchemes do not change
        /// it. The wrapper objects inside are still the same instances.
        /// </summary>
        public ObservableCollection<MatchedSchemesWrapper> ItemsForNextStep
        {
            get
            {
                return new ObservableCollection<MatchedSchemesWrapper>(MatchedSchemes);
            }
        }

        /// <summary>
        /// Snapshot of UnmatchedPDXSchemes, built the same way as ItemsForNextStep.
        /// </summary>
        public ObservableCollection<DataServicesPensionSchemeWrapper> RemovedItemsForNextStep
        {
            get
            {
                return new ObservableCollection<DataServicesPensionSchemeWrapper>(UnmatchedPDXSchemes);
            }
        }

        /// <summary>
        /// Returns false when the selected PDX scheme's DTO was already added. Otherwise it needs a
        /// selected PDX scheme and no selected company scheme. Save runs on every evaluation of
        /// this getter.
        /// </summary>
        public bool EnableAddScheme
        {
            get
            {
                var pdxScheme = PDXSchemes.FirstOrDefault(pdx => pdx.IsSelected);
                if (pdxScheme != null && _addedSchemes.Contains(pdxScheme.Save()))
                {
                    return false;
                }

                return PDXSchemes.Any(pdx => pdx.IsSelected) && CompanySchemes.All(cs => !cs.IsSelected);
            }
        }

        public bool EnableClear
        {
            get
            {
                return CompanySchemes.Any(cs => cs.IsSelected);
            }
        }

        /// <summary>
        /// Matching needs a selection on both sides. MatchScheme uses the first selected item on
        /// each side.
        /// </summary>
        public bool EnableMatch
        {
            get
            {
                return CompanySchemes.Any(cs => cs.IsSelected) && PDXSchemes.Any(pdx => pdx.IsSelected);
            }
        }

        /// <summary>
        /// Enables undo when any scheme matched in this session is selected.
        /// </summary>
        public bool EnableUndo
        {
            get
            {
                return MatchedPDXSchemes != null ? MatchedPDXSchemes.Any(s => s.IsSelected) : false;
            }
        }

        /// <summary>
        /// Enables undo when any previously matched scheme is selected.
        /// </summary>
        public bool EnableUndoExisting
        {
            get
            {
                return PreviouslyMatchedPDXSchemes != null ? PreviouslyMatchedPDXSchemes.Any(s => s.IsSelected) : false;
            }
        }
        /// <summary>
        /// Format arguments are the matched count followed by MaxProgress.
        /// </summary>
        public string ProgressBarText => string.Format(ResourceHelper.GetString("ProgressBarText"), MatchedPDXSchemes.Count(), MaxProgress);

        /// <summary>
        /// Format arguments are the remaining PDX count followed by MaxProgress.
        /// </summary>
        public string SchemesToMatchText => string.Format(ResourceHelper.GetString("ManagementSchemesText"), PDXSchemes.Count(), MaxProgress);


        /// <summary>
        /// The new collection is hooked only when the reference changes, and the items of the
        /// replaced collection are not unhooked here.
        /// </summary>
        public ObservableCollection<CompanyPensionSchemeWrapper> CompanySchemes
        {
            get => _companySchemes;
            set
            {
                if (Set(() => CompanySchemes, ref _companySchemes, value))
                    HookPropertyChanged(CompanySchemes);
            }
        }

        public ObservableCollection<CompanyPensionSchemeWrapper> FilteredItems
        {
            get => _filteredItems;
            set
            {
                if (Set(() => FilteredItems, ref _filteredItems, value))
                    HookPropertyChanged(FilteredItems);
            }
        }

        /// <summary>
        /// Assigning a new collection also runs CustomRefreshScreen, so derived classes can react
        /// to a fresh PDX list.
        /// </summary>
        public ObservableCollection<DataServicesPensionSchemeWrapper> PDXSchemes
        {
            get => _pdxSchemes;
            set
            {
                if (Set(() => PDXSchemes, ref _pdxSchemes, value))
                {
                    HookPropertyChanged(PDXSchemes);
                    CustomRefreshScreen();
                }
            }
        }

        public ObservableCollection<DataServicesPensionSchemeWrapper> UnmatchedPDXSchemes
        {
            get => _unmatchedPdxSchemes;
            set
            {
                if (Set(() => UnmatchedPDXSchemes, ref _unmatchedPdxSchemes, value))
                    HookPropertyChanged(UnmatchedPDXSchemes);
            }
        }

        public ObservableCollection<DataServicesPensionSchemeWrapper> MatchedPDXSchemes
        {
            get => _matchedPdxSchemes;
            set
            {
                if (Set(() => MatchedPDXSchemes, ref _matchedPdxSchemes, value))
                    HookPropertyChanged(MatchedPDXSchemes);
            }
        }

        public ObservableCollection<DataServicesPensionSchemeWrapper> PreviouslyMatchedPDXSchemes
        {
            get => _previouslyMatchedPdxSchemes;
            set
            {
                if (Set(() => PreviouslyMatchedPDXSchemes, ref _previouslyMatchedPdxSchemes, value))
                    HookPropertyChanged(PreviouslyMatchedPDXSchemes);
            }
        }

        /// <summary>
        /// Matched schemes list.
        /// </summary>
        public ObservableCollection<MatchedSchemesWrapper> MatchedSchemes
        {
            get => _matchedSchemes;
            set
            {
                if (Set(() => MatchedSchemes, ref _matchedSchemes, value))
                    HookPropertyChanged(MatchedSchemes);
            }
        }

        /// <summary>
        /// Set by Clear, so a derived class can reload data the next time it initialises.
        /// </summary>
        protected bool ResetDataOnInitialise { get; set; }

        /// <summary>
        /// Valid once at least one PDX scheme has been matched in this session.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return MatchedPDXSchemes != null ? MatchedPDXSchemes.Any() : false;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Works on a ToList copy. Each IsSelected change fires ItemPropertyChanged once per item.
        /// </summary>
        public void SelectAll()
        {
            if (MatchedPDXSchemes.Any())
            {
                MatchedPDXSchemes.ToList().ForEach(e => e.IsSelected = true);
            }
        }

        public void ClearSelections()
        {
            if (MatchedPDXSchemes.Any())
            {
                MatchedPDXSchemes.ToList().ForEach(e => e.IsSelected = false);
            }
        }

        public void SelectAllExistingMatches()
        {
            if (PreviouslyMatchedPDXSchemes.Any())
            {
                PreviouslyMatchedPDXSchemes.ToList().ForEach(e => e.IsSelected = true);
            }
        }

        public void ClearSelectionsOnExistingMatches()
        {
            if (PreviouslyMatchedPDXSchemes.Any())
            {
                PreviouslyMatchedPDXSchemes.ToList().ForEach(e => e.IsSelected = false);
            }
        }

        /// <summary>
        /// Each list is unhooked and its items closed before the backing collections are emptied in
        /// place, so bound views see empty lists. UnmatchedPDXSchemes is emptied without being
        /// unhooked, and PreviouslyMatchedPDXSchemes is left as it is.
        /// </summary>
        public void Clear()
        {
            if (CompanySchemes != null)
            {
                UnHookPropertyChanged(CompanySchemes);
                CompanySchemes.ToList().ForEach(i => i.OnClosed());
            }

            if (PDXSchemes != null)
            {
                UnHookPropertyChanged(PDXSchemes);
                PDXSchemes.ToList().ForEach(i => i.OnClosed());
            }

            if (MatchedSchemes != null)
            {
                UnHookPropertyChanged(MatchedSchemes);
                MatchedSchemes.ToList().ForEach(i => i.OnClosed());
            }

            if (MatchedPDXSchemes != null)
            {
                UnHookPropertyChanged(MatchedPDXSchemes);
                MatchedPDXSchemes.ToList().ForEach(i => i.OnClosed());
            }

            if (FilteredItems != null)
            {
                UnHookPropertyChanged(FilteredItems);
                FilteredItems.ToList().ForEach(i => i.OnClosed());
            }

            _companySchemes.Clear();
            _filteredItems.Clear();
            _matchedSchemes.Clear();
            _matchedPdxSchemes.Clear();
            _unmatchedPdxSchemes.Clear();
            _pdxSchemes.Clear();
            _addedSchemes.Clear();
            // Written to the field directly, so no ProgressValue change notification is raised.
            _progressValue = 0;

            // Validation is switched off and the reset flag is set before the view model itself
            // closes.
            DisableValidation(true);
            ResetDataOnInitialise = true;

            OnClosed();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called on every selection change. It rebuilds FilteredItems only on the transitions
        /// described below, so the list is not rebuilt for every click.
        /// </summary>
        protected void LoadFilteredSchemes()
        {
            if (PDXSchemes != null)
            {
                var selectedPDXScheme = PDXSchemes.Any(pdx => pdx.IsSelected);
                // Only builds the list when it is empty; a non-empty filter is left as it is while
                // a provider scheme stays selected, and is emptied once none is selected.
                if (selectedPDXScheme && FilteredItems != null && !FilteredItems.Any())
                {
                    FilterPensionSchemes();
                }
                else if (!selectedPDXScheme && FilteredItems != null && FilteredItems.Any())
                {
                    FilterPensionSchemes();
                }
            }
        }

        /// <summary>
        /// Keeps company schemes with no reference, or whose trimmed reference equals the PDX
        /// reference, or whose trimmed reference has exactly five characters and is contained in
        /// the PDX reference. The PDX reference is not trimmed. Sorting descending puts schemes
        /// with a null reference last. When no PDX scheme is selected, the result is an empty list.
        /// </summary>
        protected void FilterPensionSchemes()
        {
            var selectedPDXScheme = PDXSchemes.FirstOrDefault(pdx => pdx.IsSelected);

            FilteredItems = selectedPDXScheme != null ?
                new ObjectCollectionMonitor<CompanyPensionSchemeWrapper>(CompanySchemes.Where(scheme => scheme.ProvidersReference == null || (scheme.ProvidersReference != null && (scheme.ProvidersReference.Trim() == selectedPDXScheme.ProvidersReference || (scheme.ProvidersReference.Trim().Length == TPP_PROVIDER_REF_MIN_LENGTH && selectedPDXScheme.ProvidersReference.Contains(scheme.ProvidersReference.Trim()))))).OrderByDescending(scheme => scheme.ProvidersReference)) :
                new ObjectCollectionMonitor<CompanyPensionSchemeWrapper>();
        }

        /// <summary>
        /// Discards the reference so MatchScheme can be used as a parameterless RelayCommand
        /// action.
        /// </summary>
        protected void CallMatchScheme()
        {
            MatchScheme();
        }

        /// <summary>
        /// Matches the first selected PDX scheme, then removes it from PDXSchemes. Next it clears
        /// selection on every list, which fires ItemPropertyChanged for each item. Finally it
        /// refilters, and with nothing selected that leaves FilteredItems empty.
        /// </summary>
        protected int MatchScheme()
        {
            var pdxScheme = PDXSchemes.FirstOrDefault(i => i.IsSelected);
            var reference = MatchToPayrollScheme(pdxScheme);

            UpdateUI(pdxScheme);

            foreach (var e in CompanySchemes)
            {
                e.IsSelected = false;
            }

            foreach (var e in FilteredItems)
            {
                e.IsSelected = false;
            }

            foreach (var e in PDXSchemes)
            {
                e.IsSelected = false;
            }

            RaisePropertyChanged(() => this.EnableMatch);
            RaisePropertyChanged(() => this.EnableAddScheme);
            RaisePropertyChanged(() => this.IsValid);

            // Runs after all selections are cleared, so FilteredItems ends up empty.
            FilterPensionSchemes();

            return reference;
        }

        /// <summary>
        /// Bound to ClearCommand. It deselects only the payroll side.
        /// </summary>
        private void ClearPayrollCollection()
        {
            foreach (var e in CompanySchemes)
            {
                e.IsSelected = false;
            }
        }

        private void ClearPdxCollection()
        {
            foreach (var e in PDXSchemes)
            {
                e.IsSelected = false;
            }
        }

        /// <summary>
        /// For each selected company scheme, the status is SettingsMatch when both amounts are
        /// exactly equal, the descriptions are equal and the trimmed reference equals the PDX
        /// reference. Otherwise the status is NoMatch. Unselected schemes, and all schemes when no
        /// PDX scheme is selected, get NoDataSpecified.
        /// </summary>
        protected void DoSchemesMatch()
        {
            var selected = PDXSchemes.FirstOrDefault(comp => comp.IsSelected);

            foreach (var company in CompanySchemes)
            {
                if (company.IsSelected)
                {
                    // Amounts here are compared exactly and the five-character containment rule is
                    // not applied. So "AB123" against "XAB123Y" shows NoMatch even though the
                    // filter offered it.
                    company.SchemesMatch = selected != null ? company.EmployeePercentageOrAmountToDeduct == selected.EmployeePercentageOrAmountToDeduct && company.EmployerPercentageOrAmountToDeduct == selected.EmployerPercentageOrAmountToDeduct && company.PensionDescription == selected.PensionDescription && company.ProvidersReference?.Trim() == selected.ProvidersReference ? StatusEnum.SettingsMatch : StatusEnum.NoMatch : StatusEnum.NoDataSpecified;
                }
                else
                {
                    company.SchemesMatch = StatusEnum.NoDataSpecified;
                }
            }
        }

        /// <summary>
        /// Undoes this session's selected matches and returns each one to PDXSchemes. The loop runs
        /// from the end so RemoveAt does not shift the indices still to be visited.
        /// </summary>
        protected void UnmatchPayrollScheme()
        {
            ClearPayrollCollection();
            ClearPdxCollection();

            for (int i = MatchedPDXSchemes.Count() - 1; i >= 0; i--)
            {
                var scheme = MatchedPDXSchemes[i];
                if (scheme.IsSelected)
                {
                    // Stays 0 when the scheme is found in no group.
                    var schemeReference = 0;
                    scheme.IsSelected = false;

                    foreach (var e in MatchedSchemes)
                    {
                        // The group is found by UUID, and a group left empty is removed.
                        var matchedScheme = e.MatchedSchemes.FirstOrDefault(pd => pd.UUID == scheme.UUID);
                        if (matchedScheme != null)
                        {
                            schemeReference = e.Reference;
                            e.MatchedSchemes.Remove(matchedScheme);
                            if (e.MatchedSchemes.Count == 0)
                            {
                                MatchedSchemes.Remove(e);
                            }
                            break;
                        }
                    }
                    MatchedPDXSchemes.RemoveAt(i);

                    // A payroll scheme this view model created is deleted only when no remaining
                    // group still uses its reference. For example, two PDX schemes added to one
                    // new payroll scheme keep it until the second is unmatched.
                    var addedScheme = _addedSchemes.FirstOrDefault(ad => ad.Reference == schemeReference);
                    if (addedScheme != null)
                    {
                        foreach (var e in MatchedSchemes)
                        {
                            if (e.Reference == schemeReference)
                            {
                                addedScheme = null;
                                break;
                            }
                        }
                    }

                    if (addedScheme != null)
                    {
                        try
                        {
                            _aeService.JsonImportOperations.DeletePensionScheme(SDK.API.Interfaces.CommandOperation.Execute, addedScheme);
                        }
                        catch (Exception e)
                        {
                            throw;
                        }
                        _addedSchemes.Remove(addedScheme);
                        // After a delete, the company list is reloaded and the filter rebuilt so
                        // the removed scheme disappears.
                        RefreshCompanySchemes();
                        FilterPensionSchemes();
                    }
                    else
                    {
                        // When nothing is deleted, the PDX scheme keeps the reference of the
                        // payroll scheme it was matched to.
                        scheme.Reference = schemeReference;
                    }

                    // A new wrapper built from the saved DTO goes back into PDXSchemes, and the
                    // collection is hooked so the new wrapper reports its selection changes.
                    PDXSchemes.Add(new DataServicesPensionSchemeWrapper(scheme.Save(), scheme.Provider, scheme.PayrollPensionDescription));
                    HookPropertyChanged(PDXSchemes);
                    // RefreshScreen below resets this value to the matched count.
                    ProgressValue--;
                }
            }

            RaisePropertyChanged(() => this.AreAllSelected);
            RaisePropertyChanged(() => this.IsValid);

            RefreshScreen();
        }

        /// <summary>
        /// Moves selected previously matched schemes into UnmatchedPDXSchemes and puts a copy back
        /// into PDXSchemes for rematching. No payroll scheme is deleted here.
        /// </summary>
        protected void UnmatchExistingPayrollScheme()
        {
            ClearPayrollCollection();
            ClearPdxCollection();

            for (int i = PreviouslyMatchedPDXSchemes.Count() - 1; i >= 0; i--)
            {
                var scheme = PreviouslyMatchedPDXSchemes[i];
                if (scheme.IsSelected)
                {
                    scheme.IsSelected = false;

                    PreviouslyMatchedPDXSchemes.RemoveAt(i);
                    UnmatchedPDXSchemes.Add(scheme);

                    var newScheme = new Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO();
                    // PDXSchemes receives a wrapper around a copied DTO, while UnmatchedPDXSchemes
                    // keeps the original wrapper.
                    scheme.CopyValues(newScheme);

                    PDXSchemes.Add(new DataServicesPensionSchemeWrapper(newScheme, scheme.Provider, scheme.PayrollPensionDescription));
                    HookPropertyChanged(PDXSchemes);
                    ProgressValue--;
                }
            }

            RaisePropertyChanged(() => this.AreAllSelected);
            RaisePropertyChanged(() => this.IsValid);

            RefreshScreen();
        }

        /// <summary>
        /// Removes the matched scheme from the list still to be matched, then refreshes the
        /// bindings.
        /// </summary>
        protected void UpdateUI(DataServicesPensionSchemeWrapper pdxScheme)
        {
            PDXSchemes.Remove(pdxScheme);
            RefreshScreen();
        }

        /// <summary>
        /// Returns false for an empty or null list. Otherwise it returns true only when every
        /// matched scheme is selected.
        /// </summary>
        private bool CheckAreAllSelected()
        {
            var matchedPDXCount = MatchedPDXSchemes == null ? 0 : MatchedPDXSchemes.Count();
            var selectedPDXCount = MatchedPDXSchemes == null ? 0 : MatchedPDXSchemes.Count(ms => ms.IsSelected);

            return matchedPDXCount == 0 ? false : matchedPDXCount == selectedPDXCount;
        }

        private bool CheckAreAllExistingMatchesSelected()
        {
            var matchedPDXCount = PreviouslyMatchedPDXSchemes == null ? 0 : PreviouslyMatchedPDXSchemes.Count();
            var selectedPDXCount = PreviouslyMatchedPDXSchemes == null ? 0 : PreviouslyMatchedPDXSchemes.Count(ms => ms.IsSelected);

            return matchedPDXCount == 0 ? false : matchedPDXCount == selectedPDXCount;
        }

        /// <summary>
        /// Re-raises the list and text bindings, sets ProgressValue from the matched count, and
        /// then runs the derived hook.
        /// </summary>
        protected virtual void RefreshScreen()
        {
            RaisePropertyChanged(() => this.PDXSchemes);
            RaisePropertyChanged(() => this.MatchedPDXSchemes);
            RaisePropertyChanged(() => this.HasChanges);
            RaisePropertyChanged(() => this.ProgressBarText);
            RaisePropertyChanged(() => this.SchemesToMatchText);

            ProgressValue = MatchedPDXSchemes.Count();

            CustomRefreshScreen();
        }

        /// <summary>
        /// Empty hook. It is called from RefreshScreen and whenever PDXSchemes is replaced.
        /// </summary>
        protected virtual void CustomRefreshScreen()
        {

        }

        #endregion
    }
}
