/*
 * Drives the step-based import of a pension provider's files. Initialise loads the saved
 * per-provider folders, and choosing a provider fills FolderPath from them. Browse lets the user
 * change that folder. On the Import step, Preview saves the folder, reads and checks the files,
 * and fills Employees and Errors, which gate CanSave on the Review step. OnSave imports the
 * previewed employees. During the call it listens to the service's RowImported event, marking each
 * matching row as imported and raising EmployeeImported, then detaches the handler in every case.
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
    /// Import of the files a pension provider sent: choose the provider and the folder holding its
    /// files, the files are read and checked (preview), then the employees they change are
    /// reviewed with any errors, and applying imports them. Each employee imported is reported
    /// (EmployeeImported) so the review grid can follow the progress.
    /// </summary>
    public class ImportViewModel : StepManagerBaseViewModel<ImportStepsEnum>
    {
        private readonly IAppServiceAE _aeService;
        private readonly IDialogService _dialogService;
        private ObservableCollection<ProviderWrapper> _providers;
        private ProviderWrapper _selectedProvider;
        private string _folderPath;
        private string _progressText;
        private ObservableCollection<ImportEmployeeWrapper> _employees = new ObservableCollection<ImportEmployeeWrapper>();
        private ObservableCollection<string> _errors = new ObservableCollection<string>();

        public ImportViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService)
            : base(ns)
        {
            _aeService = aeService;
            _dialogService = dialogService;
            // Browsing is enabled only after a provider is chosen, because the prompt names that
            // provider.
            BrowseCommand = new RelayCommand(Browse, () => SelectedProvider != null);
        }

        /// <summary>
        /// Raised once for each reported row that matches a previewed employee by Reference.
        /// </summary>
        public event EventHandler<EmployeeImportEventArgs> EmployeeImported;

        public string Title => ImportStrings.Title;

        public ICommand BrowseCommand { get; }

        /// <summary>The providers whose files can be imported.</summary>
        public ObservableCollection<ProviderWrapper> Providers => _providers ?? (_providers = LoadProviders());

        public ProviderWrapper SelectedProvider
        {
            get => _selectedProvider;
            set
            {
                // Only a real change to a non-null provider restores its saved folder, replacing
                // any folder already chosen.
                if (Set(() => SelectedProvider, ref _selectedProvider, value) && value != null)
                {
                    // The folder last imported from for this provider is offered again.
                    FolderPath = LastImportFromPathSettings.Instance[value.DTO.Name];
                }
                // Raised even without a change, since the folder test in CanMoveNext depends on
                // the provider too.
                RaisePropertyChanged(() => CanMoveNext);
            }
        }

        /// <summary>The folder that holds the provider's files.</summary>
        public string FolderPath
        {
            get => _folderPath;
            set
            {
                Set(() => FolderPath, ref _folderPath, value);
                // A typed or browsed folder can enable Next at once.
                RaisePropertyChanged(() => CanMoveNext);
            }
        }

        /// <summary>
        /// Empty until a provider is chosen, since the format needs the provider's name.
        /// </summary>
        public string ChooseFolderPrompt => SelectedProvider == null ? string.Empty : string.Format(ImportStrings.ChooseFolderPromptFormat, SelectedProvider.DTO.Name);

        public string ProgressText
        {
            get => _progressText;
            private set => Set(() => ProgressText, ref _progressText, value);
        }

        /// <summary>The employees the files change, as read by the preview.</summary>
        public ObservableCollection<ImportEmployeeWrapper> Employees
        {
            get => _employees;
            private set
            {
                Set(() => Employees, ref _employees, value);
                // The count text is raised only when the collection is replaced; Preview replaces
                // it rather than editing it.
                RaisePropertyChanged(() => ImportedButtonText);
            }
        }

        /// <summary>The problems found in the files; with any, nothing can be applied.</summary>
        public ObservableCollection<string> Errors
        {
            get => _errors;
            private set
            {
                Set(() => Errors, ref _errors, value);
                RaisePropertyChanged(() => ErrorsButtonText);
                RaisePropertyChanged(() => ErrorsDetectedText);
            }
        }

        /// <summary>
        /// For example, 3 previewed employees gives the import format filled with 3.
        /// </summary>
        public string ImportedButtonText => string.Format(ImportStrings.ImportedEmployeesButtonTextFormat, Employees.Count);

        public string ErrorsButtonText => string.Format(ImportStrings.ErrorsButtonTextFormat, Errors.Count);

        public string ErrorsDetectedText => string.Format(ImportStrings.ErrorsDetectedFormat, Errors.Count);

        /// <summary>
        /// On the choose-provider step both a provider and a non-empty folder are needed; whether
        /// the folder exists is not checked here.
        /// </summary>
        public override bool CanMoveNext =>
            CurrentStep != null && CurrentStep.Value == ImportStepsEnum.ChooseProvider
                ? SelectedProvider != null && !string.IsNullOrEmpty(FolderPath)
                : base.CanMoveNext;

        public override void Initialise(IView view)
        {
            // The saved folders are loaded before base initialisation, so a provider lookup finds
            // them.
            LastImportFromPathSettings.Instance.Load();
            base.Initialise(view);
        }

        /// <summary>Reading the files is the import step; it moves on to the review when done.</summary>
        protected override void ProcessStep()
        {
            // Only the Import step does work; reading the files happens here, not on entering
            // Review.
            if (CurrentStep.Value == ImportStepsEnum.Import)
            {
                Preview();
                GoToNextStep();
            }
        }

        /// <summary>Reads and checks the provider's files in the folder, without changing anything.</summary>
        public void Preview()
        {
            // The progress text names the provider while reading and is cleared at the end of
            // Preview.
            ProgressText = string.Format(ImportStrings.ImportProgressFormat, ImportStrings.ReadingProgressPrefix, SelectedProvider.DTO.Name);
            // The folder is saved before the files are read, so it is remembered even when the
            // read finds errors.
            LastImportFromPathSettings.Instance[SelectedProvider.DTO.Name] = FolderPath;
            LastImportFromPathSettings.Instance.Save();

            // A read-only pass that changes nothing.
            var result = _aeService.ImportOperations.PreviewFromFolder(CommandOperation.Read, SelectedProvider.DTO, FolderPath);
            Employees = new ObservableCollection<ImportEmployeeWrapper>(
                (result.Data ?? new List<EmployeeDTO>()).Select(dto => new ImportEmployeeWrapper(dto, _aeService)));
            // Only Error-type results count; warnings do not block saving.
            Errors = new ObservableCollection<string>(result.Validation.Where(v => v.ResultType == ValidationResultType.Error).Select(v => v.Description));
            // A folder with no employees and no errors still gets an error, so CanSave stays
            // false: 0 employees and 0 errors become 1 error.
            if (!Employees.Any() && !Errors.Any())
            {
                Errors.Add(ImportStrings.NoDataToImport);
                // Add changes the collection in place without running the Errors setter, so the
                // button text is raised by hand.
                RaisePropertyChanged(() => ErrorsButtonText);
            }
            ProgressText = string.Empty;
        }

        protected override bool CanSave()
        {
            // Saving needs the Review step, at least one employee, no errors, and no import
            // already running.
            return CurrentStep != null && CurrentStep.Value == ImportStepsEnum.Review && Employees.Any() && !Errors.Any() && !IsBusy;
        }

        /// <summary>Imports the reviewed employees; each one imported is marked and reported.</summary>
        protected override void OnSave()
        {
            // Marks the import as running, so CanSave stays false until it ends.
            IsBusy = true;
            // The handler is kept in a variable so the same delegate can be removed in finally.
            EventHandler<RowProcessedEventArgs> rowImported = (s, e) => MarkImported(e);
            _aeService.ImportOperations.RowImported += rowImported;
            try
            {
                // Imports the previewed employees from the same folder the preview read.
                var result = _aeService.ImportOperations.ImportFromFolder(CommandOperation.Execute, SelectedProvider.DTO, Employees.Select(e => e.DTO).ToList(), FolderPath);
                if (!result.Validation.Succeeded)
                {
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ImportStrings.SaveMessageCaption,
                        string.Format(ImportStrings.ImportCouldNotProceedMessageFormat, string.Join(Environment.NewLine, result.Validation.Select(v => v.Description))), MessageBoxButton.OK));
                    // Returning here still runs finally but skips base.OnSave.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user with its message, and the save does not
                // complete.
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ImportStrings.SaveMessageCaption, string.Format(ImportStrings.ExceptionMessageFormat, ex.Message), MessageBoxButton.OK));
                return;
            }
            finally
            {
                // Detaching in every case stops a later save from adding a second handler and
                // marking rows twice.
                _aeService.ImportOperations.RowImported -= rowImported;
                IsBusy = false;
            }
            // Reached only when the import succeeded.
            base.OnSave();
        }

        private void MarkImported(RowProcessedEventArgs e)
        {
            // Row data that is not an EmployeeDTO, or whose Reference matches no previewed
            // employee, is ignored; the first match is used.
            var employee = (e.RowData as EmployeeDTO) is EmployeeDTO dto
                ? Employees.FirstOrDefault(w => w.Reference == dto.Reference)
                : null;
            if (employee != null)
            {
                employee.IsImported = true;
                EmployeeImported?.Invoke(this, new EmployeeImportEventArgs(employee));
            }
        }

        private ObservableCollection<ProviderWrapper> LoadProviders()
        {
            var result = _aeService.ImportOperations.GetAllProviders(CommandOperation.Read);
            // Unlike the export screen, these wrappers are built from the provider alone.
            return new ObservableCollection<ProviderWrapper>((result.Data ?? new List<ProviderDTO>()).Select(p => new ProviderWrapper(p)));
        }

        private void Browse()
        {
            // The dialog opens at the current folder, or at none when it is unset; using disposes
            // it afterwards.
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { Description = ChooseFolderPrompt, SelectedPath = FolderPath ?? string.Empty })
            {
                // Cancelling leaves the folder unchanged.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FolderPath = dialog.SelectedPath;
                }
            }
        }
    }
}
