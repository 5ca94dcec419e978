/*
 * Drives a grid screen where the user marks which employees should use online timesheets, then
 * uploads newly marked employees to the service or removes unmarked ones from it. Employees are
 * loaded through the timesheets service using inclusion flags and company identifiers read from
 * settings, wrapped, sorted by reference, and checked for duplicate and invalid email addresses. A
 * reference-to-email map is shared by the load, the select/clear-all actions, per-row change
 * handling and the bulk email handler, so each re-run of the email checks sees current addresses.
 * Upload and delete follow the same order: save wrappers, count affected rows, ask Yes/No, then
 * run an async processor that calls the service and sets IsInService on success.
 */
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using RegisterCompanyDto = ImportTimesheets.AppServices.Interfaces.RegisterCompanyDto;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using ImportTimesheets.UI.Helpers;
using ImportTimesheets.UI.Wrappers;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using UK.Payroll.Common.Theme;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ImportTimesheets.UI
{
    /// <summary>
    /// AllItems, FilteredItems, Filters, SelectedFilter, DataLoader, IsBusy and IsProcessing are
    /// inherited from the grid base. This class supplies the load function, the filter predicates
    /// and the upload/delete workflow.
    /// </summary>
    public class ManageEmployeesViewModel : GridViewModel<TimesheetsEmployeeCollection, TimesheetsEmployeeWrapper, TimesheetsEmployeeDTO, TimesheetEmployeeFilterTypes>
    {
        #region Fields

        private readonly IImportTimesheetsAppService _timesheetsService;
        private readonly IExportDocumentsAppService _exportDocumentsService;
        /// <summary>
        /// While true, ItemPropertyChanged skips its per-row email checks and notifications. Bulk
        /// loops can then change many rows and run the checks once afterwards instead of once per
        /// row.
        /// </summary>
        private bool _suspendValidation;
        /// <summary>
        /// Keyed by employee Reference. It is rebuilt on load and after a bulk email update, and
        /// patched one entry at a time when a row changes. Both email checks read it, so it must be
        /// current before they run.
        /// </summary>
        private Dictionary<int, string> _emailAddresses = new Dictionary<int, string>();
        /// <summary>
        /// A single instance is reused, and its text is refreshed on every read of ExtraHeaderInfo.
        /// </summary>
        private GridExtraHeaderInfo _headerInfo;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Created lazily by SetEmailCommand and DeleteCommand on first access.
        /// </summary>
        private ICommand _setEmailCommand;
        private ICommand _deleteCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// The messenger is stored here, but registration in Initialise and removal in OnClosed go
        /// through the inherited MessengerInstance.
        /// </summary>
        public ManageEmployeesViewModel(INavigationService ns, IImportTimesheetsAppService timesheetsService, IExportDocumentsAppService exportDocumentsService, IDialogService ds, IMessenger messenger)
            : base(ns, ds, false)
        {
            _timesheetsService = timesheetsService;
            _exportDocumentsService = exportDocumentsService;

            _headerInfo = new GridExtraHeaderInfo();
            _messenger = messenger;
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// DataLoader runs this function once it is started in OnViewLoaded. Its result is handed
        /// to the action built by InitialiseDataLoadedAction.
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<TimesheetsEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () => GetTimesheetEmployees();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Each inclusion flag is stored in settings as a string and is true only for exactly "1".
        /// A missing setting defaults to "0", and a value such as "true" also yields false.
        /// </summary>
        protected DataServiceResult<IEnumerable<TimesheetsEmployeeWrapper>> GetTimesheetEmployees()
        {
            //Get the filter details from the settings.
            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();

            //Get the prepopulate flag
            var timesheetEmployeeQuery = new TimesheetsEmployeeQuery()
                                                    {
                                                        IncludeOnHold = settingsService.Get("IncludeOnHold", "0") == "1",
                                                        IncludeOnHoliday = settingsService.Get("IncludeOnHoliday", "0") == "1",
                                                        IncludeCurrentYearLeavers = settingsService.Get("IncludeCurrentYearLeavers","0") == "1",
                                                        IncludeHistoricalLeavers = settingsService.Get("IncludeHistoricalLeavers","0") == "1"
                                                    };

            // The company identifiers come from settings through GetRegisterCompanyDetails, and
            // empty strings are used when they are not set.
            var employees = _timesheetsService.EmployeeOperations.GetTimesheetEmployees(timesheetEmployeeQuery, GetRegisterCompanyDetails());

            // On failure, the descriptions are joined one per line and shown in a danger dialog
            // whose callback requests that the screen close. The code below still runs, so
            // whatever Data came back is wrapped and returned.
            if (!employees.Validation.Succeeded)
            {
                var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
                var validationErrors = new StringBuilder();
                foreach (var result in employees.Validation)
                {
                    validationErrors.AppendLine(result.Description);
                }

                var sErrorMsg = validationErrors.ToString();

                // The dialog is skipped when every description is blank.
                if (!string.IsNullOrWhiteSpace(sErrorMsg))
                {
                    dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Danger, ResourceHelper.GetString("UnexpectedErrorTitle"), sErrorMsg, a => RequestCloseAction(b => { }), MessageBoxButton.OK));
                }
            }

            // Rows are ordered by Reference so that the grid and the email map see them in
            // ascending reference order, for example 3, 7, 12.
            var list = WrapperFactory.WrapObjects<TimesheetsEmployeeWrapper, TimesheetsEmployeeDTO>(employees.Data?.Employees).OrderBy(e => e.Reference);

            // The map is built first because both checks below read it. The checks are given the
            // map and the wrappers they apply to.
            _emailAddresses = EmailHelper.BuildEmailList(list);
            EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, list);
            EmailHelper.FindInvalidEmailAddresses(_emailAddresses, list);

            // The service's validation is returned alongside the list even on failure, so the
            // loaded action still fills the grid.
            return new DataServiceResult<IEnumerable<TimesheetsEmployeeWrapper>>(employees.Validation, list);
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<TimesheetsEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                if (r.State == AsyncProcessorState.Completed)
                {
                    // Only a Completed load replaces AllItems, and a null result gives an empty
                    // grid. In any other state AllItems is left as it was, but validation is still
                    // enabled below.
                    AllItems = r.Result != null ? new ObservableCollection<TimesheetsEmployeeWrapper>(r.Result.Data) : new ObservableCollection<TimesheetsEmployeeWrapper>();
                }

                EnableValidation();
                try
                {
                    var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();
                    // A saved filter name is parsed into the enum, and a matching grid filter is
                    // then chosen by its title prefix. A value that does not parse leaves the
                    // current filter unchanged, and any exception here is swallowed so that a bad
                    // setting does not stop the grid appearing.
                    var strFilter = settingsService?.Get("Filter", ManageEmployeesFilterArg.None.ToString());

                    if (Enum.TryParse(strFilter, out ManageEmployeesFilterArg filter))
                    {
                        switch (filter)
                        {
                            case ManageEmployeesFilterArg.None:
                                break;

                            case ManageEmployeesFilterArg.NotOnService:
                                SelectedFilter = Filters.Find(x => x.Title.StartsWith("Employees to be uploaded to the Service"));
                                break;

                            case ManageEmployeesFilterArg.ToDelete:
                                SelectedFilter = Filters.Find(x => x.Title.StartsWith("Employees to be removed from the Service"));
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    //Quash the exception
                }
            };
        }

        public override void Initialise(IView view)
        {
            // The handler is registered before base initialisation and removed in OnClosed, so
            // SetEmail messages are handled only while the screen is open. The true argument also
            // delivers messages of types derived from SetEmailMessage.
            MessengerInstance.Register<SetEmailMessage>(this, true, HandleMessages);
            base.Initialise(view);
        }

        /// <summary>
        /// Returns true only when the filtered list is non-empty and every row in it has
        /// UseOnlineTimesheets set. An empty or uninitialised list gives false, so the select-all
        /// box stays unticked.
        /// </summary>
        protected override bool CheckAreAllSelected()
        {
            if (FilteredItems != null && IsInitialised && FilteredItems.Count > 0)
            {
                foreach (var e in FilteredItems)
                {
                    if (e.UseOnlineTimesheets == false)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Read by ItemPropertyChanged to decide whether a row change triggers re-checking.
        /// </summary>
        private bool SuspendValidation
        {
            get
            {
                return _suspendValidation;
            }
            set
            {
                _suspendValidation = value;
            }
        }

        /// <summary>
        /// Only the rows passing the current filter are ticked, but the email checks run over
        /// AllItems because duplicates can span filtered and hidden rows. Validation is suspended
        /// during the loop so the per-row handler does not re-check everything once per row.
        /// </summary>
        public override void SelectAll()
        {
            if (AllItems != null && IsInitialised)
            {
                IsBusy = true;
                SuspendValidation = true;

                foreach (var wrapper in FilteredItems)
                {
                    wrapper.UseOnlineTimesheets = true;
                }

                SuspendValidation = false;

                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(_emailAddresses, AllItems);


                IsBusy = false;
                // Captions and IsValid have no change notification of their own, so they are
                // raised here after the bulk change.
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => UploadCaption);
                RaisePropertyChanged(() => DeleteCaption);
                // The filter is applied last, so rows that no longer match the current filter drop
                // out of view.
                ApplyFilter();
            }
        }

        /// <summary>
        /// Mirrors SelectAll, but clears the flag on the filtered rows.
        /// </summary>
        public override void ClearSelections()
        {
            if (AllItems != null && IsInitialised)
            {
                IsBusy = true;
                SuspendValidation = true;

                foreach (var wrapper in FilteredItems)
                {
                    wrapper.UseOnlineTimesheets = false;
                }

                SuspendValidation = false;

                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(_emailAddresses, AllItems);

                IsBusy = false;
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => UploadCaption);
                RaisePropertyChanged(() => DeleteCaption);
                ApplyFilter();
            }
        }

        protected override string StringResourceId => ResourceHelper.GetString("ManageEmployeesResourceId");

        /// <summary>
        /// Any invalid row fails validation without consulting the base. Otherwise the base
        /// decides, as it also does before initialisation.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            if (AllItems != null && IsInitialised)
            {
                if (AllItems.Any(emp => !emp.IsValid))
                {
                    return false;
                }
            }

            return base.Validate(force);
        }

        protected override bool CanCancel()
        {
            return true;
        }

        /// <summary>
        /// Once initialised, validity is computed from the rows, so assignments through the setter
        /// have no effect.
        /// </summary>
        public override bool IsValid
        {

            get
            {
                if (IsInitialised && AllItems != null)
                {
                    return AllItems.All(emp => emp.IsValid);
                }
                return base.IsValid;
            }
            set { }
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            // The load is started before the base handler runs. The grid then gets a custom
            // keyboard command provider when the view is a ManageEmployeesView.
            DataLoader.Start();
            base.OnViewLoaded(e);

            if (e.View is ManageEmployeesView)
            {
                var view = e.View as ManageEmployeesView;
                view.GrantAccessGrid.KeyboardCommandProvider = new CustomKeyboardCommandProvider(view.GrantAccessGrid);
            }
        }

        /// <summary>
        /// Reacts to three row properties. For a flag toggle on the row with reference 12, the
        /// handler refreshes the filter titles and the select-all state, sets _emailAddresses[12]
        /// to that row's address (adding the key if it is missing), re-runs both checks over all
        /// rows and raises the captions.
        /// </summary>
        protected override void ItemPropertyChanged(TimesheetsEmployeeWrapper item, string propertyName)
        {
            if (propertyName == "UseOnlineTimesheets")
            {
                if (IsInitialised && !SuspendValidation)
                {
                    RaisePropertyChanged("Filters");

                    RaisePropertyChanged(() => AreAllSelected);
                    _emailAddresses[item.Reference] = item.EmailAddress;
                    EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                    EmailHelper.FindInvalidEmailAddresses(_emailAddresses, AllItems);

                    RaisePropertyChanged(() => IsValid);
                    RaisePropertyChanged(() => UploadCaption);
                    RaisePropertyChanged(() => DeleteCaption);
                }
            }

            // An edited address is patched into the map and every row is re-checked, so a clash
            // created or removed by this edit also updates the other row involved.
            if (propertyName == "EmailAddress")
            {
                if (IsInitialised && !SuspendValidation)
                {
                    _emailAddresses[item.Reference] = item.EmailAddress;
                    EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                    EmailHelper.FindInvalidEmailAddresses(_emailAddresses, AllItems);

                    RaisePropertyChanged(() => IsValid);
                }
            }

            // This case is not gated by SuspendValidation, so the screen's IsValid follows row
            // validity even during bulk loops.
            if (propertyName == "IsValid")
            {
                RaisePropertyChanged(() => IsValid);
            }

            base.ItemPropertyChanged(item, propertyName);
        }

        /// <summary>
        /// Texts are re-read from resources on every access.
        /// </summary>
        public override object ExtraHeaderInfo
        {
            get
            {
                _headerInfo.Heading = ResourceHelper.GetString("ManageEmployeesDescription1");
                _headerInfo.SubText = ResourceHelper.GetString("ManageEmployeesDescription2");
                _headerInfo.Uri = ResourceHelper.GetString("Help.EmployeeDetailsVerificationLetter.Uri");

                return _headerInfo;
            }
        }

        /// <summary>
        /// Each read builds a new processor, so each Start runs a fresh one. The first lambda does
        /// the service call, and the second runs on completion to clear busy state and refresh
        /// commands.
        /// </summary>
        private AsyncProcessorBase UploadEmployees => new AsyncProperty<IResult>(() =>
        {
            var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();

            // set users to save/delete
            var list = SetUsersForUpload();
            // Only rows that are marked but not yet in service are sent, together with the company
            // identifiers.
            var result = _timesheetsService.EmployeeOperations.SetTimesheetEmployees(CommandOperation.Update, list.ToArray(), GetRegisterCompanyDetails());

            // On failure no row flags change, so the same rows stay pending and remain counted by
            // UploadCaption and CanSave for a retry.
            if (!result.Validation.Succeeded)
            {
                IsBusy = false;

                var validationErrors = new StringBuilder();
                foreach (var validationResult in result.Validation)
                {
                    validationErrors.AppendLine(validationResult.Description);
                }
                dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Danger, ResourceHelper.GetString("UnexpectedErrorTitle"), validationErrors.ToString(), MessageBoxButton.OK));            }
            else
            {
                // worked, so can now mark users uploaded
                var intarr = list.Select(e => e.Reference);
                // On success, each sent row is marked IsInService and saved, which moves it out of
                // the pending-upload set.
                if (intarr != null && intarr.Any())
                {
                    foreach (var wrapper in AllItems.Where(x => intarr.Contains(x.Reference)))
                    {
                        wrapper.IsInService = true;
                        wrapper.Save();
                    }
                }
            }

            return result;
        }, ca =>
        {
            // The SaveCommand's can-execute state is re-evaluated because CanSave depends on the
            // IsInService values that were just changed.
            IsProcessing = IsBusy = false;
            RaiseAllPropertyChanged();
            ((RelayCommand)SaveCommand).RaiseCanExecuteChanged();
        });

        /// <summary>
        /// Mirrors UploadEmployees for rows that are unmarked but still in service.
        /// </summary>
        private AsyncProcessorBase DeleteEmployees => new AsyncProperty<IResult>(() =>
        {
            var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();

            // set users to save/delete
            var list = SetUsersForDelete();
            // now delete users - this has a side effect on wrappers if worked
            var result = _timesheetsService.EmployeeOperations.SetTimesheetEmployees(CommandOperation.Update, list.ToArray());
            // On failure the rows stay in service and remain counted by DeleteCaption and
            // CanDelete.
            if (!result.Validation.Succeeded)
            {
                IsBusy = false;

                var validationErrors = new StringBuilder();
                foreach (var validationResult in result.Validation)
                {
                    validationErrors.AppendLine(validationResult.Description);
                }
                dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Danger, ResourceHelper.GetString("UnexpectedErrorTitle"), validationErrors.ToString(), MessageBoxButton.OK));            }
            else
            {
                // worked so can now mark users as removed from the service
                var intarr = list.Select(e => e.Reference);
                if (intarr != null && intarr.Any())
                {
                    foreach (var wrapper in AllItems.Where(x => intarr.Contains(x.Reference)))
                    {
                        // Clearing IsInService takes the row out of the pending-removal set.
                        wrapper.IsInService = false;
                        wrapper.Save();
                    }
                }
            }

            return result;
        }, ca =>
        {
            RaiseAllPropertyChanged();
            IsProcessing = IsBusy = false;
            ((RelayCommand)DeleteCommand).RaiseCanExecuteChanged();
        });

        /// <summary>
        /// A Yes answer starts the upload. A No answer clears the busy flags that OnSave set before
        /// asking.
        /// </summary>
        private void onConfirmSave(bool bDoSave)
        {
            if (bDoSave)
            {
                UploadEmployees.Start(false);
            }
            else
            {
                IsProcessing = IsBusy = false;
            }
        }

        public string PleaseWaitText => "Updating Employees - please wait";

        /// <summary>
        /// Enabled when at least one row is marked but not yet in service, and always disabled
        /// while AllItems is null.
        /// </summary>
        protected override bool CanSave()
        {
            if (AllItems != null)
            {
                return AllItems.Any(x => x.UseOnlineTimesheets && !x.IsInService);
            }
            return false;
        }

        /// <summary>
        /// The busy flags stay set until the dialog answer arrives and either starts the upload or
        /// clears them.
        /// </summary>
        protected override void OnSave()
        {
            IsProcessing = IsBusy = true;

            try
            {
                AllItems.ToList().ForEach(i => i.Save());

                // calculate how many employees are to be uploaded and how many will be on service!
                var nUpload = AllItems.Count(x => x.UseOnlineTimesheets && !x.IsInService);
                var nTotal = AllItems.Count(x => x.UseOnlineTimesheets);

                // For example, with 10 marked rows of which 3 are already in service, nUpload is 7
                // and nTotal is 10.
                var msg = $"You are about to upload {nUpload} employee(s) to the Online Timesheets Service.  This will give you a total of {nTotal} employee(s).{Environment.NewLine}{Environment.NewLine}" +
                          $"Your bill is calculated on the maximum number of employees in the service during the month.{Environment.NewLine}{Environment.NewLine}" +
                          @"Are you sure you want to continue?";

                // ask user to confirm is ok, otherwise return without any saving.  
                var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
                // The dialog callback passes true only for a Yes result.
                dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Warning, @"Uploading employees to service", msg,
                                                                ma => onConfirmSave(ma.Result == MessageResultEnum.Yes), MessageBoxButton.YesNo));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void OnClosed()
        {
            // Pairs with the registration in Initialise.
            MessengerInstance.Unregister<SetEmailMessage>(this, HandleMessages);
            base.OnClosed();
        }

        /// <summary>
        /// Each case returns a function that narrows the row sequence. Any enum value without a
        /// case falls back to showing all rows.
        /// </summary>
        protected override Func<IEnumerable<TimesheetsEmployeeWrapper>, IEnumerable<TimesheetsEmployeeWrapper>> Filter(TimesheetEmployeeFilterTypes filter, object tag = null)
        {
            switch (filter)
            {
                case TimesheetEmployeeFilterTypes.All:
                    return l => l;

                case TimesheetEmployeeFilterTypes.EmployeesWithTimesheets:
                    return l => l.Where(e => e.UseOnlineTimesheets);

                case TimesheetEmployeeFilterTypes.EmployeesWithoutTimesheets:
                    return l => l.Where(e => !e.UseOnlineTimesheets);

                case TimesheetEmployeeFilterTypes.EmployeesWithEmailAddress:
                    return l => l.Where(e => !string.IsNullOrEmpty(e.EmailAddress));

                case TimesheetEmployeeFilterTypes.EmployeesWithoutEmailAddress:
                    return l => l.Where(e => string.IsNullOrEmpty(e.EmailAddress));

                case TimesheetEmployeeFilterTypes.EmployeesWithInvalidEmailAddress:
                    // A row is listed when IsPropertyValid returns a non-empty message for its
                    // EmailAddress.
                    return l => l.Where(e => !string.IsNullOrEmpty(e.IsPropertyValid("EmailAddress")));

                case TimesheetEmployeeFilterTypes.IsInService:
                    // This case selects rows that are marked but not yet in service, the same set
                    // used by CanSave and UploadCaption.
                    return l => l.Where(e => !e.IsInService && e.UseOnlineTimesheets);

                case TimesheetEmployeeFilterTypes.ToBeRemoved:
                    // This case selects rows that are in service but unmarked, the same set used
                    // by CanDelete and DeleteCaption.
                    return l => l.Where(e => e.IsInService && !e.UseOnlineTimesheets);
            }

            return l => l;
        }

        public override bool ShowFilters => true;

        public override string NoContentMessage => ResourceHelper.GetString("GrantAccessNoContent");

        #endregion

        /// <summary>
        /// Handles the SetEmail request by asking the export service to build addresses from the
        /// message's structure for every employee reference. The addresses are then applied only to
        /// rows not yet in service.
        /// </summary>
        private void HandleMessages(SetEmailMessage message)
        {
            switch (message.MessageId)
            {
                case SetEmailMessageEnum.SetEmail:
                    IsBusy = true;
                    SuspendValidation = true;

                    // Every wrapper is saved, and only the references from the returned DTOs are
                    // sent to the export service.
                    var timesheetEmployeeDtos = AllItems.Select(e => e.Save()).ToArray();

                    var emailEmployees = new List<EmailEmployeeDTO>();
                    foreach (var timesheetEmployeeDto in timesheetEmployeeDtos)
                    {
                        emailEmployees.Add(new EmailEmployeeDTO
                                           {
                                               Reference = timesheetEmployeeDto.Reference
                                           });
                    }

                    var result = _exportDocumentsService.ManageEmployeeOperations.UpdateEmployeeEmailAddresses(emailEmployees, message.EmailAddressStructure, message.ReplaceExistingEmailAddress);
                    // Rows already in service keep their address. For the other rows, an address
                    // is copied when replacement was requested or when the row has none; for
                    // example, with replace off, a row that already has an address keeps it and a
                    // blank row gets the generated one.
                    foreach (var timsheetEmployee in AllItems.Where(e => e.IsInService == false))
                    {
                        var timsheetEmailEmployee = result.FirstOrDefault(e => e.Reference == timsheetEmployee.Reference);

                        // Rows with no matching reference in the result are left untouched.
                        if (timsheetEmailEmployee != null)
                        {
                            if (message.ReplaceExistingEmailAddress || string.IsNullOrEmpty(timsheetEmployee.EmailAddress))
                            {
                                timsheetEmployee.EmailAddress = timsheetEmailEmployee.EmailAddress;
                            }
                        }
                    }

                    // The map is rebuilt rather than patched because many addresses may have
                    // changed while validation was suspended.
                    _emailAddresses = EmailHelper.BuildEmailList(AllItems);
                    EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                    EmailHelper.FindInvalidEmailAddresses(_emailAddresses, AllItems);

                    // Filter counts and titles are reset because address-based filters may now
                    // match different rows.
                    foreach (var filtersDto in Filters)
                    {
                        filtersDto.ResetFilter();
                        filtersDto.UpdateTitle();                        
                    }

                    IsBusy = false;
                    SuspendValidation = false;
                    // Suspension is lifted before the filter is applied, so later row edits are
                    // checked again.
                    ApplyFilter();

                    break;
            }
        }

        /// <summary>
        /// Both identifiers default to an empty string when the setting is missing.
        /// </summary>
        private RegisterCompanyDto GetRegisterCompanyDetails()
        {
            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();

            var container = new RegisterCompanyDto()
            {
                accountNumber = settingsService.Get("CustomerIdentifier", ""),
                payrollSerialNumber = settingsService.Get("CallerSerialNumber", "")
            };
            return container;
        }

        /// <summary>
        /// Builds a new collection, which is empty when AllItems is null.
        /// </summary>
        private IEnumerable<TimesheetsEmployeeDTO> SetUsersForDelete()
        {
            var users = new ObservableCollection<TimesheetsEmployeeDTO>();

            if (AllItems != null)
            {
                // only set users when they are no longer marked to use timesheets but are still in the service.
                foreach (var wrapper in AllItems.Where(x => x.UseOnlineTimesheets == false && x.IsInService))
                {
                    users.Add(wrapper.DTO);
                }
            }

            return users;
        }

        /// <summary>
        /// Builds a new collection, which is empty when AllItems is null.
        /// </summary>
        private IEnumerable<TimesheetsEmployeeDTO> SetUsersForUpload()
        {
            var users = new ObservableCollection<TimesheetsEmployeeDTO>();

            if (AllItems != null)
            {
                // only set users when they are marked to use timesheets and they've not already been set in service and marked.
                foreach (var wrapper in AllItems.Where(x => x.UseOnlineTimesheets && !x.IsInService))
                {
                    users.Add(wrapper.DTO);
                }
            }

            return users;
        }

        public ICommand SetEmailCommand
        {
            get
            {
                if (_setEmailCommand == null)
                {
                    _setEmailCommand = new RelayCommand(OnSetEmail, CanSetEmail);
                }

                return _setEmailCommand;
            }
        }

        protected virtual bool CanSetEmail()
        {
            return true;
        }

        /// <summary>
        /// Opens the set-email screen. SetEmail messages arriving over the messenger are processed
        /// by HandleMessages.
        /// </summary>
        protected virtual void OnSetEmail()
        {
           ShowViewModel<SetEmailViewModel>();
        }

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                {
                    _deleteCommand = new RelayCommand(OnDelete, CanDelete);
                }

                return _deleteCommand;
            }
        }

        /// <summary>
        /// Enabled when at least one row is in service but unmarked.
        /// </summary>
        protected virtual bool CanDelete()
        {
            if (AllItems != null)
            {
                return AllItems.Any(x => x.UseOnlineTimesheets == false && x.IsInService);
            }
            return false;
        }

        /// <summary>
        /// Follows the same order as OnSave: set busy, save wrappers, count, then confirm.
        /// </summary>
        protected virtual void OnDelete()
        {
            IsProcessing = IsBusy = true;

            try
            {
                // nothing from wrapper to save, but do anyway for good .NET practise.
                AllItems.ToList().ForEach(i => i.Save());

                // calculate how many employees are to be removed from the service
                var nDelete = AllItems.Count(x => x.UseOnlineTimesheets == false && x.IsInService);

                var msg = $"You are about to remove {nDelete} employee(s) from the Online Timesheets Service." +
                          $"{Environment.NewLine}{Environment.NewLine}" +
                          $"Once removed the selected employee(s) will no longer appear in the timesheets service." +
                          $"{Environment.NewLine}{Environment.NewLine}" +
                          @"Are you sure you want to continue?";

                // ask user to confirm is ok, otherwise return without any saving.  
                var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
                dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Warning, @"Removing employees from service", msg,
                                                                ma => onConfirmDelete(ma.Result == MessageResultEnum.Yes), MessageBoxButton.YesNo));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A Yes answer starts the removal. A No answer clears the busy flags that OnDelete set.
        /// </summary>
        private void onConfirmDelete(bool bDoDelete)
        {
            if (bDoDelete)
            {
                DeleteEmployees.Start(false);
            }
            else
            {
                IsProcessing = IsBusy = false;
            }
        }

        /// <summary>
        /// For example, 4 pending rows give "Upload(4)". A null AllItems gives plain "Upload" with
        /// no count.
        /// </summary>
        public String UploadCaption
        {
            get
            {
                if (AllItems == null)
                {
                    return "Upload";
                }

                int nCount = AllItems.Where(e => e.UseOnlineTimesheets && !e.IsInService).Count();

                return "Upload" + "("+ nCount + ")";
            }
        }

        /// <summary>
        /// For example, 2 pending removals give "Delete(2)". A null AllItems gives plain "Delete".
        /// </summary>
        public String DeleteCaption
        {
            get
            {
                if (AllItems == null)
                {
                    return "Delete";
                }

                int nCount = AllItems.Where(e => (!e.UseOnlineTimesheets && e.IsInService)).Count();

                return "Delete" + "(" + nCount + ")";
            }
        }
    }
}
