namespace DataServices.UI.ViewModels
{
    using Autoenrolment.AppServices.Interfaces;
    using Autoenrolment.AppServices.Interfaces.DTOs;
    using Common.UI.Helpers;
    using Common.UI.ViewModel;
    using DataServices.UI.Helpers;
    using DataServices.UI.Views;
    using DataServices.UI.Wrappers;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.Wrappers;
    using GalaSoft.MvvmLight.Command;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Interfaces.Providers;
    using SDK.API.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// Class BaseSyncSchemesReviewViewModel.
    /// Implements the <see cref="DataServices.UI.ViewModels.DataServicesViewModelBase" />
    /// </summary>
    /// <seealso cref="DataServices.UI.ViewModels.DataServicesViewModelBase" />
    public class BaseSyncSchemesReviewViewModel : DataServicesViewModelBase
    {
        #region - Variables -
        private readonly IAppServiceAE _aeService;
        private readonly IAppServiceProviders _pdxService;
        protected readonly INavigationService _navService;
        private ICommand _saveCommand;
        /// <summary>
        /// The one to many schemes
        /// </summary>
        private ObservableCollection<MatchedSchemesWrapper> _oneToManySchemes = new ObservableCollection<MatchedSchemesWrapper>();
        /// <summary>
        /// The one to one schemes
        /// </summary>
        private ObservableCollection<MatchedSchemesWrapper> _oneToOneSchemes = new ObservableCollection<MatchedSchemesWrapper>();
        /// <summary>
        /// The removed schemes
        /// </summary>
        private ObservableCollection<DataServicesPensionSchemeWrapper> _removedSchemes =
            new ObservableCollection<DataServicesPensionSchemeWrapper>();

        /// <summary>
        /// The header information
        /// </summary>
        private readonly HeaderInfo _headerInfo = new HeaderInfo("SchemeSyncReview", true);
        #endregion - Variables -

        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseSyncSchemesReviewViewModel" /> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="ae">The ae.</param>
        /// <param name="pdx">The PDX</param>
        public BaseSyncSchemesReviewViewModel(INavigationService ns, IAppServiceAE ae, IAppServiceProviders pdx) : base(ns)
        {
            _navService = ns;
            _aeService = ae;
            _pdxService = pdx;
        }
        #endregion - Constructors -

        #region - Public Methods -

        #region Override Methods
        /// <summary>
        /// Builds the three lists from the step arguments plus the schemes the provider service
        /// already reports as synced. Groups with exactly one matched scheme go to OneToOneSchemes
        /// and groups with more than one go to OneToManySchemes. Groups with none appear in neither
        /// list.
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            // Arguments of any other type leave both local lists empty, so only the already-synced
            // schemes are shown.
            var stepArgs = args as SyncSchemesStepArguments;

            var allSchemes = new ObservableCollection<MatchedSchemesWrapper>();
            var previousStageRemovedSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();

            if (stepArgs != null)
            {
                foreach (var wrapper in stepArgs.Schemes)
                {
                    // Convert to an observablebyproperty collection
                    var matchedSchemes = new ObjectCollectionMonitor<DataServicesPensionSchemeWrapper>();

                    foreach (var scheme in wrapper.MatchedSchemes)
                    {
                        matchedSchemes.Add(scheme);
                    }

                    // Each group gets a new collection here rather than the one held by the step
                    // arguments.
                    allSchemes.Add(new MatchedSchemesWrapper(wrapper.DTO, matchedSchemes,wrapper.PayrollPensionDesciption));
                }

                foreach (var scheme in stepArgs.RemovedSchemes)
                {
                    previousStageRemovedSchemes.Add(new DataServicesPensionSchemeWrapper(
                        scheme.DTO,
                        scheme.Provider,
                        scheme.PensionDescription));
                }
            }

            // ***** Go grab existing synced PDX schemes
            var pdxSchemeDTOs = _pdxService.PayrollOperations.GetSyncedPDXSchemes().Data;

            // ***** Remove locally the 'removed' schemes matched with a synced Scheme (previously synced, but removed at the last wizard stage - i.e in this formn)
            RemoveUnmatchedSchemes(previousStageRemovedSchemes, pdxSchemeDTOs);

            // ***** Merge 'already synced' schemes (instead of seperate lists) and put them in the 'other' category, i.e. nonmatching schemes
            MergePreviouslySyncedSchemes(allSchemes, pdxSchemeDTOs);

            // Only groups with more than one matched scheme are rebuilt here. When allSchemes is
            // empty, both lists keep their current contents.
            var mergedMatched = new ObservableCollection<MatchedSchemesWrapper>();

            /***** Merge all matched (1-1) schemes into a single grouping *****/
            /* Will be 'Other' category */
            if (allSchemes != null && allSchemes.Any())
            {
                /*** Do as per 1-many first, i.e. some didn't align (were already synced) ***/
                foreach (var scheme in allSchemes.Where(e => e.MatchedSchemes.Count > 1))
                {
                    // The group is rebuilt from the DTO returned by Save() on the existing
                    // wrapper, keeping the same matched-scheme collection and description.
                    mergedMatched.Add(new MatchedSchemesWrapper(
                        scheme.Save(),
                        scheme.MatchedSchemes, scheme.PayrollPensionDesciption));
                }

                /*** Now generate 1-1 matches for list ***/
                OneToOneSchemes =
                    new ObservableCollection<MatchedSchemesWrapper>(allSchemes.Where(e => e.MatchedSchemes.Count == 1));

                // For counting when to enable the Save command
                OneToManySchemes = mergedMatched;
            }

            // Removed schemes are shown as passed in, including those whose synced counterpart was
            // dropped from the synced list.
            RemovedSchemes = previousStageRemovedSchemes;

            // Only the one-to-many groups are hooked, because IsValid depends on them alone.
            HookPropertyChanged(OneToManySchemes);
            // These flags are computed properties, so they are raised by hand after the lists are
            // replaced.
            RaisePropertyChanged(() => CanShowOneToOne);
            RaisePropertyChanged(() => CanShowOneToMany);
            RaisePropertyChanged(() => IsValid);
            
            // The base call comes last, once all three lists are in place.
            base.Initialise(view, args);
        }
        #endregion Override Methods

        /// <summary>
        /// Removes any removed schemes if they exist in the 'already synced' collection that need to be removed.
        /// NOTE: A removed scheme is 'added' to the already sheme collection in this stage as its a one to one match (due to its uuid)
        /// </summary>
        /// <param name="removedSchemes">The removed schemes.</param>
        /// <param name="alreadySyncedSchemes">The already synced schemes.</param>
        protected void RemoveUnmatchedSchemes(ICollection<DataServicesPensionSchemeWrapper> removedSchemes,
            ICollection<PDXSchemeDTO> alreadySyncedSchemes)
        {
            // A null or empty list of removed schemes changes nothing. Otherwise
            // alreadySyncedSchemes must not be null.
            if (removedSchemes != null)
            {
                if (removedSchemes.Any())
                {
                    foreach (var scheme in removedSchemes)
                    {
                        // Matching is by UUID against PensionUID, and only the first matching
                        // synced scheme is dropped for each removed scheme.
                        var pdxScheme =
                            alreadySyncedSchemes.FirstOrDefault(pd => pd.PensionUID == scheme.UUID);

                        if (pdxScheme != null)
                        {
                            // This edits the synced list in place. It has to run before
                            // MergePreviouslySyncedSchemes, or the removed scheme would be merged
                            // back into a group.
                            alreadySyncedSchemes.Remove(pdxScheme);
                        }
                    }
                }
            }
        }

        #endregion - Public Methods -

        #region - Private Methods -
        /// <summary>
        /// Merges the already synced provider schemes into one dataList so that
        /// they are shown as being in sync with the payroll pension reference.
        /// </summary>
        /// <param name="allSchemes">All schemes.</param>
        /// <param name="alreadySyncedSchemes">The already synced schemes.</param>
        protected void MergePreviouslySyncedSchemes(ObservableCollection<MatchedSchemesWrapper> allSchemes,
            ICollection<PDXSchemeDTO> alreadySyncedSchemes)
        {
            // A null or empty synced list leaves allSchemes unchanged.
            if (alreadySyncedSchemes != null)
            {
                if (alreadySyncedSchemes.Any())
                {
                    foreach (var alreadySyncedScheme in alreadySyncedSchemes)
                    {
                        // required by the other constructor.
                        var daPensionSchemeDTO = DtoMapHelper.MapDto(alreadySyncedScheme);

                        var daPensionSchemeWrapper = new DataServicesPensionSchemeWrapper(daPensionSchemeDTO,
                            alreadySyncedScheme.Provider, alreadySyncedScheme.PayrollPensionDescription,
                            alreadySyncedScheme.Primary);

                        // Groups are matched on payroll pension reference. Groups added by earlier
                        // iterations are searched too, so two synced schemes sharing a reference
                        // end up in one group.
                        var similarScheme =
                            allSchemes.FirstOrDefault(a => 
                                a.Reference == alreadySyncedScheme.PensionReference);

                        // if schemes found with same pension reference, add scheme to existing collection
                        if (similarScheme != null)
                        {
                            // Adding can move a group between lists. A group with reference 5 and
                            // one matched scheme gains a second from a synced scheme with
                            // PensionReference 5, and is then treated as one-to-many.
                            similarScheme.MatchedSchemes.Add(daPensionSchemeWrapper);
                        }
                        else
                        {
                            // payroll only needs the provider reference from the payroll reference, so its fine
                            // to copy the DAPensionScheme DTO bo in this instance.
                            var matchedSchemesWrapper = new MatchedSchemesWrapper(daPensionSchemeDTO,
                                new ObjectCollectionMonitor<DataServicesPensionSchemeWrapper>(
                                    new List<DataServicesPensionSchemeWrapper>() { daPensionSchemeWrapper }),
                                daPensionSchemeWrapper.PayrollPensionDescription);

                            // A synced scheme with no matching group becomes a one-scheme group
                            // and is shown as one-to-one.
                            allSchemes.Add(matchedSchemesWrapper);
                        }
                    }
                }
            }
        }

        #endregion - Private Methods -

        #region - Methods -
        /// <summary>
        /// The order matters: the backup offer is shown first, then removed schemes are unsynced,
        /// then one-to-one groups and finally one-to-many groups are synced.
        /// </summary>
        protected override void OnSave()
        {
            // this will disable the message bar at the end of the modal window
            _navService.ShowViewModel<BackupViewModel>(null,true);
            // This is set back to true only after every call below succeeds. An exception from any
            // service call propagates and leaves it false.
            IsCancellable = false;

            // ***** Remove all 'removed' PDX schemes if there are any, based on UUID
            if (RemovedSchemes != null)
                if (RemovedSchemes.Count > 0)
                {
                    var pdxSchemesToRemove = new Collection<PDXSchemeDTO>();

                    foreach (var removedScheme in RemovedSchemes)
                    {
                        // Each removed scheme is sent with its own Reference as the payroll
                        // pension reference.
                        pdxSchemesToRemove.Add(MapMatchedPDXToDTO(removedScheme,removedScheme.Reference));
                    }

                    try
                    {
                        // All removals go in a single call, before any group is synced.
                        _pdxService.PayrollOperations.RemoveSyncOnPDXSchemes(CommandOperation.Execute, pdxSchemesToRemove);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            // ***** Deal with 'posibile syncs' that are 1-1

            foreach (var possibleMatch in OneToOneSchemes)
            {
                // The previous and new provider references are the same value, so the group's
                // provider reference is not changed by the sync.
                var matchedReference = new MatchedPDXSchemesDTO() { PreviousProvidersReference = possibleMatch.ProvidersReference };

                try
                {
                    // provider reference will be the same rather than copying updated value from DA matched.
                    matchedReference.NewProvidersReference = possibleMatch.ProvidersReference;

                    // 0 should always be returned as payroll reference only stored in DA at DB this point.
                    var pdxRtn = GetPDXSchemes(possibleMatch, possibleMatch.Reference);

                    // no point checking data duplication here, as this already done via the duplication service
                    _pdxService.PayrollOperations.UpdateSyncedPDXSchemes(CommandOperation.Execute, pdxRtn, matchedReference);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // first need to get all payroll references for one to many schemes

            foreach (var possibleMatch in OneToManySchemes)
            {
                var matchedReference = new MatchedPDXSchemesDTO() { PreviousProvidersReference = possibleMatch.ProvidersReference };

                try
                {
                    // provider reference will be the same rather than copying updated value from DA matched.
                    matchedReference.NewProvidersReference = possibleMatch.ProvidersReference;

                    // 0 should always be returned as payroll reference only stored in DA at DB this point.
                    var pdxRtn = GetPDXSchemes(possibleMatch, possibleMatch.Reference);

                    // no point checking data duplication here, as this already done via the duplication service
                    _pdxService.PayrollOperations.UpdateSyncedPDXSchemes(CommandOperation.Execute, pdxRtn, matchedReference);
                }
                catch (Exception)
                {
                    throw;
                }
            }

                IsCancellable = true;
        }

        /// <summary>
        /// Called when [item property changed].
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ItemPropertyChanged<T>(T item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // A child group's IsValid change is re-raised as this view model's IsValid.
            if (propertyName == "IsValid")
            {
                RaisePropertyChanged(() => IsValid);
            }
        }
        #endregion - Methods -

        #region - Properties -
        /// <summary>
        /// Gets the header information.
        /// </summary>
        /// <value>The header information.</value>
        public override HeaderInfo HeaderInfo => _headerInfo;

        /// <summary>
        /// Gets or sets the one to many schemes.
        /// </summary>
        /// <value>The one to many schemes.</value>
        public ObservableCollection<MatchedSchemesWrapper> OneToManySchemes
        {
            get => _oneToManySchemes;

            set => Set(() => OneToManySchemes, ref _oneToManySchemes, value);
        }

        /// <summary>
        /// Gets or sets the one to one schemes.
        /// </summary>
        /// <value>The one to one schemes.</value>
        public ObservableCollection<MatchedSchemesWrapper> OneToOneSchemes
        {
            get => _oneToOneSchemes;

            set => Set(() => OneToOneSchemes, ref _oneToOneSchemes, value);
        }

        /// <summary>
        /// Gets or sets the removed schemes.
        /// </summary>
        /// <value>The removed schemes.</value>
        public ObservableCollection<DataServicesPensionSchemeWrapper> RemovedSchemes
        {
            get => _removedSchemes;

            set => Set(() => RemovedSchemes, ref _removedSchemes, value);
        }

        /// <summary>
        /// The command is created once on first use and reused afterwards.
        /// </summary>
        public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(OnSave));

        /// <summary>
        /// These flags are raised manually in Initialise, because replacing a list does not raise
        /// them.
        /// </summary>
        public bool CanShowOneToMany => OneToManySchemes != null && OneToManySchemes.Any();

        public bool CanShowOneToOne => OneToOneSchemes != null && OneToOneSchemes.Any();

        /// <summary>
        /// Only one-to-many groups are checked, and an empty list counts as valid. The setter
        /// ignores assigned values.
        /// </summary>
        public override bool IsValid
        {
            get => OneToManySchemes.All(a => a.IsValid);
            set { }
        }
        #endregion - properties -

        #region - Helper methods -

        #region - Data Converter -

        /// <summary>
        /// Gets the PDX schemes.
        /// </summary>
        /// <param name="payrollScheme">The data.</param>
        /// <param name="payrollPensionReference">The payroll pension reference.</param>
        /// <returns>ICollection&lt;PDXSchemeDTO&gt;.</returns>
        private ICollection<PDXSchemeDTO> GetPDXSchemes(MatchedSchemesWrapper payrollScheme, int payrollPensionReference)
        {
            // With several matched schemes, each one keeps its own SelectedForSync as Primary,
            // while a single scheme is always marked primary. Groups without schemes never reach
            // here, as both lists exclude them. For such a group FirstOrDefault would give null
            // and the next step would throw.
            var dtoCollection = new List<PDXSchemeDTO>();

            if (payrollScheme.MatchedSchemes.Count > 1)
            {
                foreach (var pdxScheme in payrollScheme.MatchedSchemes)
                {
                    dtoCollection.Add(MapMatchedPDXToDTO(pdxScheme, payrollPensionReference));
                }
            }
            else
            {
                // set default in case it wasn't.
                var pdxScheme = payrollScheme.MatchedSchemes.FirstOrDefault();
                // This changes the wrapper itself, not only the DTO that is sent.
                pdxScheme.SelectedForSync = true;

                dtoCollection.Add(MapMatchedPDXToDTO(pdxScheme, payrollPensionReference));
            }

            return dtoCollection;
        }

        /// <summary>
        /// Maps the data matched sheme into a dto, ready to send up to SDK
        /// </summary>
        /// <param name="matchedPDX">The matched data.</param>
        /// <param name="payrollPensionReference">The payroll pension reference.</param>
        /// <returns>PDXSchemeDTO.</returns>
        private PDXSchemeDTO MapMatchedPDXToDTO(DataServicesPensionSchemeWrapper matchedPDX, int payrollPensionReference)
        {
            // Null contributions are sent as 0. PensionReference comes from the caller, not the
            // wrapper. PayrollPensionDescription is filled from the same PensionDescription.
            return new PDXSchemeDTO
            {
                Provider = matchedPDX.Provider,
                ProvidersReference = matchedPDX.ProvidersReference,
                PensionReference = payrollPensionReference,
                PensionUID = matchedPDX.UUID,
                PensionDescription = matchedPDX.PensionDescription,
                EmployeeContribution = matchedPDX.EmployeePercentageOrAmountToDeduct ?? 0,
                IsEmployeeDeductionPercentageOrAmount = matchedPDX.IsEmployeeDeductionPercentageOrAmount,
                EmployerContribution = matchedPDX.EmployerPercentageOrAmountToDeduct ?? 0,
                IsEmployerDeductionPercentageOrAmount = matchedPDX.IsEmployerDeductionPercentageOrAmount,
                Primary = matchedPDX.SelectedForSync, // Main provider selected for sync
                QualifyingScheme = matchedPDX.QualifyingScheme,
                UseQualifyingEarnings = matchedPDX.UseQualifyingEarnings,
                SalarySacrifice = matchedPDX.SalarySacrifice,
                EmployerRelief = matchedPDX.EmployerRelief,
                PayrollPensionDescription = matchedPDX.PensionDescription,
                PensionType = matchedPDX.PensionType,
            };
        }
        #endregion - Data Converter -

        // attached to Hyperlink control style as command
        public RelayCommand<string> LaunchUrlCommand => new RelayCommand<string>((string uri) =>
                {
                    WebNavHelper.NavigateTo(uri);
                });
        #endregion - Helper methods -
    }
}
