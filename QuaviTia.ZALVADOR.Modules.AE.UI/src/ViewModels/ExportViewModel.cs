/*
 * Drives the step-based export of pension data to a provider. The selected provider is the state
 * that every service call uses. The provider also decides whether the payment-dates and NOW steps
 * are available. The progress steps run Preview and Export and then move on. Preview fills
 * Employees and Errors, which gate leaving the review. Export sends those previewed employees and
 * replaces Results and Errors. The accept and reject commands act on the groups of an earlier
 * export instead, and re-initialise the provider afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AE.UI.Helpers;
using AE.UI.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Steps;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// Sending pension data to a provider as files: choose the provider, the employees to send are
    /// previewed and reviewed (with payment dates for the provider's groups when it asks for them),
    /// then the files are written and listed. From the provider choice the exports not yet
    /// confirmed can be marked accepted or rejected by the provider instead.
    /// </summary>
    public class ExportViewModel : StepManagerBaseViewModel<ExportStepsEnum>
    {
        private readonly IAppServiceAE _aeService;
        private readonly IDialogService _dialogService;
        private ObservableCollection<ProviderWrapper> _providers;
        private ProviderWrapper _selectedProvider;
        /// <summary>
        /// Only NewExport lets the choose-provider step move on; in the other mode the screen is
        /// used for accepting or rejecting earlier exports.
        /// </summary>
        private ExportModeEnum _exportMode = ExportModeEnum.NewExport;
        /// <summary>
        /// Starts empty rather than null, so CanMoveNext can call Any() before any preview has run.
        /// </summary>
        private ObservableCollection<ExportEmployeeWrapper> _employees = new ObservableCollection<ExportEmployeeWrapper>();
        private ObservableCollection<string> _errors = new ObservableCollection<string>();
        private ObservableCollection<EmployeeExportResultWrapper> _results = new ObservableCollection<EmployeeExportResultWrapper>();

        public ExportViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService)
            : base(ns)
        {
            _aeService = aeService;
            _dialogService = dialogService;
            // Both commands share SetStatus and are enabled only when a group is passed; the flag
            // picks accept or reject.
            AcceptCommand = new RelayCommand<EmployeeExportResultGroup>(g => SetStatus(g, true), g => g != null);
            RejectCommand = new RelayCommand<EmployeeExportResultGroup>(g => SetStatus(g, false), g => g != null);
        }

        /// <summary>
        /// Until a provider is chosen the title asks for one; afterwards it names the provider
        /// being reviewed.
        /// </summary>
        public string Title => SelectedProvider == null ? ExportStrings.ChooseProviderTitle : string.Format(ExportStrings.ReviewTitleFormat, SelectedProvider.Name);

        /// <summary>The providers pension data can be sent to.</summary>
        public ObservableCollection<ProviderWrapper> Providers => _providers ?? (_providers = LoadProviders());

        public ProviderWrapper SelectedProvider
        {
            get => _selectedProvider;
            set
            {
                // Set returns true only when the value changes, so choosing the same provider
                // again does not re-initialise it, and clearing it to null skips the step set-up.
                if (Set(() => SelectedProvider, ref _selectedProvider, value) && value != null)
                {
                    value.Initialise(View);
                    // The payment-dates step is offered only when this provider requires payment
                    // dates, and the NOW step only for a NOW pension export.
                    SetStepAvailability(ExportStepsEnum.GroupPaymentDates, value.RequiresPaymentDates);
                    SetStepAvailability(ExportStepsEnum.NOWExport, value.IsNowPensionExport);
                }
                // Raised on every assignment, even without a change, so the title and the Next
                // button always reflect the current provider.
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => CanMoveNext);
            }
        }

        public ExportModeEnum ExportMode
        {
            get => _exportMode;
            set => Set(() => ExportMode, ref _exportMode, value);
        }

        /// <summary>The employees whose data the export sends, as previewed.</summary>
        public ObservableCollection<ExportEmployeeWrapper> Employees
        {
            get => _employees;
            private set => Set(() => Employees, ref _employees, value);
        }

        /// <summary>What stops the files being written.</summary>
        public ObservableCollection<string> Errors
        {
            get => _errors;
            private set => Set(() => Errors, ref _errors, value);
        }

        /// <summary>The files written.</summary>
        public ObservableCollection<EmployeeExportResultWrapper> Results
        {
            get => _results;
            private set => Set(() => Results, ref _results, value);
        }

        public ICommand AcceptCommand { get; }

        public ICommand RejectCommand { get; }

        /// <summary>
        /// The &amp;&amp; binds before ?:, so each test is "step known and equal". For example, on
        /// Review with 5 employees and 1 error the result is false; with 5 employees and no errors
        /// it is whatever the base allows.
        /// </summary>
        public override bool CanMoveNext =>
            CurrentStep != null && CurrentStep.Value == ExportStepsEnum.ChooseProvider
                ? SelectedProvider != null && ExportMode == ExportModeEnum.NewExport
                : CurrentStep != null && CurrentStep.Value == ExportStepsEnum.Review
                    ? base.CanMoveNext && Employees.Any() && !Errors.Any()
                    : base.CanMoveNext;

        /// <summary>The progress steps do their work and move on.</summary>
        protected override void ProcessStep()
        {
            // Only the two progress steps do work here; every other step does nothing.
            switch (CurrentStep.Value)
            {
                case ExportStepsEnum.PreviewProgress:
                    // Preview must fill Employees and Errors before moving on, so the review step
                    // opens with them and CanMoveNext can use them.
                    Preview();
                    GoToNextStep();
                    break;
                case ExportStepsEnum.ExportProgress:
                    Export();
                    GoToNextStep();
                    break;
            }
        }

        /// <summary>Works out the employees to send, without writing anything.</summary>
        public void Preview()
        {
            // A read-only preview; a null Data is treated as no employees.
            var result = _aeService.ExportOperations.Preview(CommandOperation.Read, SelectedProvider.DTO);
            Employees = new ObservableCollection<ExportEmployeeWrapper>(
                (result.Data ?? new List<EmployeeDTO>()).Select(dto => new ExportEmployeeWrapper(dto, _aeService)));
            // Only Error-type results are kept, so warnings alone never block the review.
            Errors = new ObservableCollection<string>(result.Validation.Where(v => v.ResultType == ValidationResultType.Error).Select(v => v.Description));
        }

        /// <summary>Writes the provider's files for the reviewed employees.</summary>
        public void Export()
        {
            try
            {
                // Sends exactly the employees previewed, as a list of their DTOs.
                var result = _aeService.ExportOperations.Export(CommandOperation.Execute, SelectedProvider.DTO, Employees.Select(e => e.DTO).ToList());
                Results = new ObservableCollection<EmployeeExportResultWrapper>((result.Data ?? new List<ExportDTO>()).Select(dto => new EmployeeExportResultWrapper(dto)));
                // Non-employee results are kept whatever their type and come first, a null set
                // counting as none; then come the Error-type validation results.
                Errors = new ObservableCollection<string>(
                    (result.NonEmployeeValidationResults ?? Enumerable.Empty<IValidationResult>()).Select(v => v.Description)
                    .Concat(result.Validation.Where(v => v.ResultType == ValidationResultType.Error).Select(v => v.Description)));
            }
            catch (Exception ex)
            {
                // An exception replaces all errors with its message and leaves Results as they
                // were.
                Errors = new ObservableCollection<string> { ex.Message };
            }
        }

        /// <summary>Marks the files of an earlier export as accepted or rejected by the provider.</summary>
        private void SetStatus(EmployeeExportResultGroup group, bool accepted)
        {
            // The ids of every file in the chosen group are sent in one call.
            var ids = group.Files.Select(f => f.Id).ToList();
            var result = accepted
                ? _aeService.ExportOperations.SetExportItemStatusAccepted(CommandOperation.Execute, SelectedProvider.DTO, ids)
                : _aeService.ExportOperations.SetExportItemStatusRejected(CommandOperation.Execute, SelectedProvider.DTO, ids);
            // On failure every validation description is shown, one per line.
            if (!result.Validation.Succeeded)
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ExportStrings.ChooseProviderTitle,
                    string.Join(Environment.NewLine, result.Validation.Select(v => v.Description)), MessageBoxButton.OK));
            }
            // Runs whether or not the status change succeeded.
            SelectedProvider.Initialise(View);
        }

        private void SetStepAvailability(ExportStepsEnum step, bool available)
        {
            // A step missing from Steps is ignored.
            var wrapper = Steps.FirstOrDefault(s => s.Value == step);
            if (wrapper != null)
            {
                wrapper.IsAvailable = available;
            }
        }

        private ObservableCollection<ProviderWrapper> LoadProviders()
        {
            var result = _aeService.ImportOperations.GetAllProviders(CommandOperation.Read);
            // Providers are listed through the import operations, but each wrapper is given the
            // export operations.
            return new ObservableCollection<ProviderWrapper>((result.Data ?? new List<ProviderDTO>()).Select(p => new ProviderWrapper(p, _aeService.ExportOperations)));
        }
    }
}
