/*
 * Drives the grid screen where a tax year's pension schemes are moved to the new minimum
 * contribution rates. Initialise loads the legislation. The data load function then fetches the
 * phaseable schemes, wraps them and attaches the legislation, and the loaded action fills
 * AllItems, enables validation and marks the view initialised. Once initialised, the screen is
 * valid only when every item is valid, and apply also requires the user's confirmation tick.
 * Applying saves each wrapper and sends the editable ones to the service in one update, asking for
 * confirmation first when the state is pre-phase.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AE.UI.Helpers;
using AE.UI.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Services;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    public class PhasingManagementViewModel : SingleGridViewModel<PhasedPensionSchemeWrapper, PhasedPensionSchemeDTO, PhasedPensionSchemeFilterTypes>
    {
        private readonly IAppServiceAE _aeService;
        private LegislationDTO _legislation;
        private RelayCommand _moreDetailsCommand;
        /// <summary>
        /// Backs HasConfirmedMessage; CanApplyNow stays false until this is true.
        /// </summary>
        private bool _hasConfirmedMessage;

        public PhasingManagementViewModel(INavigationService ns, IAppServiceAE aeService) : base(ns, false)
        {
            _aeService = aeService;

            HeaderText = ResourceHelper.GetString("ModuleName");
            ShowInTaskbar = true;
        }

        public override void Initialise(IView view)
        {
            // As in the base information view, the legislation is fetched before base.Initialise,
            // and Data is used without checking the result's validation.
            _legislation = _aeService.PhasingOperations.GetPhasingLegislation(TaxYearEnd).Data;
            base.Initialise(view);

            // Both commands are created only after base initialisation, so they are null before
            // Initialise has run.
            ApplyNowCommand = new RelayCommand(ApplyNow, CanApplyNow);
            PreviewCommand = new RelayCommand(Preview, CanPreview);
            GeneralValidationFailureText = "There are validation errors.  Correct these before proceeding.";
        }

        public double EmployerContribution => _legislation.AeMinimumErContribution;
        public double EmployeeContribution => _legislation.AeMinimumTotalContribution - _legislation.AeMinimumErContribution;
        public double TotalContribution => _legislation.AeMinimumTotalContribution;
        public int NextTaxYearStart => _legislation.EndOfTaxYear.Year - 1;

        [ExcludeFromCodeCoverage]
        public ICommand MoreDetailsCommand => _moreDetailsCommand ?? (_moreDetailsCommand = new RelayCommand(() => AEWebRedirectHelper.Launch($"{ResourceHelper.GetString("RedirectUriPrefix")}{ResourceHelper.GetString("Help.PensionCentre.Phasing")}", ResourceHelper.GetString("ModuleTitle"))));

        public bool HasConfirmedMessage
        {
            get => _hasConfirmedMessage;
            set => Set(() => HasConfirmedMessage, ref _hasConfirmedMessage, value);
        }

        [ExcludeFromCodeCoverage]
        public ICommand ApplyNowCommand { get; private set; }


        [ExcludeFromCodeCoverage]
        public ICommand PreviewCommand { get; private set;}

        public string GuidanceTextOne => string.Format(ResourceHelper.GetString("Phasing.Detailed.Guidance.One"), NextTaxYearStart, TotalContribution, EmployerContribution);
        public string GuidanceTextTwo => string.Format(ResourceHelper.GetString("Phasing.Detailed.Guidance.Two"), TotalContribution, EmployeeContribution, EmployerContribution);
        public string GuidanceTextThree => string.Format(ResourceHelper.GetString("Phasing.Detailed.Guidance.Three"), EmployerContribution, TotalContribution);
        
        protected override void LoadData(bool refresh = false)
        {
            base.LoadData(refresh);
        }

        /// <summary>
        /// Returns null when the service validation fails or returns no data. IsBusy is cleared in
        /// the finally block even if the service call throws.
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<PhasedPensionSchemeWrapper>>> InitialiseDataLoadFunction() => () =>
        {
            try
            {
                IsBusy = true;

                var validation = _aeService.PhasingOperations.GetUpdatedPhaseablePensionSchemes(TaxYearEnd);
                if (validation.Validation.Succeeded && validation.Data != null)
                {
                    var data = WrapperFactory.WrapObjects<PhasedPensionSchemeWrapper, PhasedPensionSchemeDTO>(validation.Data);

                    foreach (var p in data)
                    {
                        // Every wrapper receives the same legislation object that Initialise
                        // loaded.
                        p.Legislation = _legislation;
                    }

                    return new DataServiceResult<IEnumerable<PhasedPensionSchemeWrapper>>(validation.Validation, data);
                }

                return null;
            }
            finally
            {
                IsBusy = false;
            }
        };

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PhasedPensionSchemeWrapper>>>> InitialiseDataLoadedAction() => args =>
        {
            switch (args.State)
            {
                case AsyncProcessorState.Successful:
                    // A null result gives an empty collection. Any state other than Successful
                    // leaves AllItems unchanged but still runs the steps below.
                    AllItems = args.Result != null ? new ObservableCollection<PhasedPensionSchemeWrapper>(args.Result.Data) : new ObservableCollection<PhasedPensionSchemeWrapper>();
                    break;
            }

            EnableValidation(true);
            RefreshFilters();
            // Set last; from here Validate and IsValid switch from the base behaviour to per-item
            // checks.
            IsInitialised = true;
        };

        protected override void OnCancel()
        {
            base.OnCancel();
            // Recorded in the shared arguments after the base cancel handling, so the caller that
            // passed this PhasingArgs can see the management screen was cancelled.
            PhasingArgs.ManagementCancelled = true;
        }

        protected override Func<IEnumerable<PhasedPensionSchemeWrapper>, IEnumerable<PhasedPensionSchemeWrapper>> Filter(PhasedPensionSchemeFilterTypes filter, object tag = null)
        {
            switch (filter)
            {
                case PhasedPensionSchemeFilterTypes.All:
                    return (l) => l;
                case PhasedPensionSchemeFilterTypes.Changed:
                    return (l) => l.Where(e => e.HasBeenChanged);
                case PhasedPensionSchemeFilterTypes.UnableToUpdate:
                    // Matches items that are either fixed or synchronised.
                    return (l) => l.Where(e => e.IsFixed || e.IsSynchronised);
                case PhasedPensionSchemeFilterTypes.Unchanged:
                    return (l) => l.Where(e => !e.HasBeenChanged);
                default:
                    return (l) => l;
            }
        }

        private void RefreshFilters()
        {
            foreach (var f in Filters)
            {
                // Each filter is reset and its title refreshed after a load.
                f.ResetFilter();
                f.UpdateTitle();
            }
        }

        public override bool Validate(bool force = false)
        {
            var allItems = AllItems;

            if (allItems != null && IsInitialised)
            {
                // Returns false as soon as any item is invalid. An empty or not-yet-initialised
                // list falls through to the base validation.
                if (allItems.Count() > 0)
                {
                    if (allItems.Any(emp => !emp.IsValid))
                        return false;
                }
            }

            return base.Validate(force);
        }

        public override bool IsValid

        {
            get
            {
                var allItems = AllItems;

                if (allItems != null && IsInitialised)
                {
                    // All returns true for an empty list, so an initialised empty grid counts as
                    // valid. The setter below discards any assigned value.
                    return allItems.All(emp => emp.IsValid);
                }

                return base.IsValid;
            }
#pragma warning disable CA1044 // Properties should not be write only
            set { }
#pragma warning restore CA1044 // Properties should not be write only
        }

        #region Helpers

        protected override void ItemPropertyChanged(PhasedPensionSchemeWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // When a wrapper reports an IsValid change, the grid is revalidated with force and its
            // own IsValid change is raised.
            if (propertyName == nameof(IsValid))
            {
                Validate(true);
                RaisePropertyChanged(() => IsValid);
            }
        }

        internal void ApplyNow()
        {
            // Save is called on every item, including non-editable ones, before the editable DTOs
            // are collected.
            if (AllItems.Any())
            {
                foreach (var item in AllItems)
                {
                    item.Save();
                }

                var updates = AllItems.Where(e => e.IsEditable).Select(e => e.DTO).ToList();

                // The confirmation is asked only when there is at least one editable update. If it
                // is declined, nothing is sent and no message appears.
                if (updates.Any() && CanContinue())
                {
                    var res = _aeService.PhasingOperations.ApplyPhaseChanges(CommandOperation.Update, updates, TaxYearEnd);

                    // On failure the error is shown and the window stays open; only the success
                    // message's action closes it.
                    if (!res.Validation.Succeeded)
                    {
                        ServiceContainer.Instance.Resolve<IDialogService>()
                            .ShowMessage(View,
                            new MessageArgs(MessageTypeEnum.Error, string.Empty, "Failed to update pension schemes.", MessageBoxButton.OK));

                        return;
                    }

                    ServiceContainer.Instance.Resolve<IDialogService>()
                        .ShowMessage(View,
                        new MessageArgs(MessageTypeEnum.OK, string.Empty, $"{updates.Count} pension schemes updated.", action => OnRequestClose(a => { }), MessageBoxButton.OK));
                }
            }
        }

        internal bool CanApplyNow()
        {
            return IsValid && HasConfirmedMessage;
        }

        private bool CanContinue()
        {
            if (PhasingArgs.PhasingState.PrePhase)
            {
                // One year back plus a day from the tax year end; for example, a TaxYearEnd of 5
                // April 2020 gives "06/4/2019" in this invariant format.
                var nextStart = TaxYearEnd.AddYears(-1).AddDays(1).ToString("dd/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                var args = new ConfirmArgs
                {
                    Content = $"These changes are not mandated until {nextStart}. If you choose to apply these changes now then contributions at the new rates will start immediately.\n\nAre you sure you want to proceed? ",
                    Continue = true
                };

                ShowViewModel<ConfirmationViewModel, ConfirmArgs>(args);

                // Read straight after ShowViewModel returns, so this is whatever the confirmation
                // view model left in the args, and true if it was not changed.
                return args.Continue;
            }

            return true;
        }

        /// <summary>
        /// The Where is deferred, so the preview sees the editable items as they are when it
        /// enumerates them.
        /// </summary>
        internal void Preview() => ShowViewModel<PhasingPreviewViewModel, IEnumerable<PhasedPensionSchemeWrapper>>(AllItems.Where(x => x.IsEditable));

        internal bool CanPreview() => IsValid;

        #endregion

        #region Properties

        /// <summary>
        /// Uses an as-cast, so other argument types give null, and TaxYearEnd then throws a
        /// NullReferenceException.
        /// </summary>
        private PhasingArgs PhasingArgs => _arguments as PhasingArgs;

        private DateTime TaxYearEnd => PhasingArgs.PhasingState.TaxYearEnd;

        /// <summary>
        /// Get the webhelp Id
        /// </summary>
        public int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Management");

        #endregion

    }
}
