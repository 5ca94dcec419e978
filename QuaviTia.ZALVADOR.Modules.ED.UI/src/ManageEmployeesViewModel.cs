/*
 * A view model for a grid of employees, where the user chooses who receives online reports and
 * edits their email addresses. Loading calls the export-documents app service, wraps the returned
 * DTOs, builds a map of employee reference to email, and flags duplicate and invalid addresses.
 * The same checks run again when a ReceiveOnlineReports or EmailAddress value changes, after
 * select-all or clear-all, and after a bulk email update arrives as a SetEmailMessage. Initialise
 * checks access rights before it registers for messages and reads the tax year start date, which
 * the leaver filtering uses. Saving calls Save on each wrapper, then sends every DTO to the
 * service and closes the screen.
 */
namespace ED.UI
{
    using Common.UI;
    using Common.UI.Helpers;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using Druid.MVVM.WPF.Wrappers;
    using ED.UI.Helpers;
    using ED.UI.Wrappers;
    using ExportDocuments.AppServices.Interfaces;
    using GalaSoft.MvvmLight.Messaging;
    using SDK.API.Interfaces;
    using SDK.API.Interfaces.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.Windows.Controls.GridView;
    using System.Windows.Input;
    using System.Windows;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using GalaSoft.MvvmLight.Command;
    using System.Windows.Controls;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// AllItems holds the full employee list, and Filter turns each filter type into a function
    /// applied to that list.
    /// </summary>
    public class ManageEmployeesViewModel : GridViewModel<OnlineReportsEmployeeCollection, OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO, OnlineReportsEmployeeFilterTypes>
    {
        /// <summary>
        /// This flag is true only while ClearSelections loops over the items, so
        /// ItemPropertyChanged skips its checks for each item and a single pass runs afterwards.
        /// </summary>
        private bool _suspendValidation;
        #region Private members
        private readonly ExportDocuments.AppServices.Interfaces.IExportDocumentsAppService _opService;

        // Help
        private int _helpId = 10603;

        // Header
        private GridExtraHeaderInfo _headerInfo;

        // Messenagers
        private readonly IMessenger _messenger;

        /// <summary>
        /// This stays null until Initialise reads it from the company operations; while it is null,
        /// LeaverStateValid never excludes anyone as a historical leaver.
        /// </summary>
        private DateTime? _taxYearStartDate = null;

        // Command to set the email address with.
        private ICommand _setEmailCommand;

        // Dictionary of employee and email addresses - required to detect duplicates
        private Dictionary<int, string> _emailAddresses = new Dictionary<int, string>();

        // Whether or not to exclude current leavers from the list
        private bool _excludeCurrentLeavers;

        // Whether or not to exclude historical leavers from the list - no effect if current leavers are excluded
        private bool _excludeHistoricalLeavers;
        #endregion

        #region Constructor
        /// <summary>
        /// The base constructor receives the navigation and dialog services, while the app service
        /// and messenger are kept locally.
        /// </summary>
        public ManageEmployeesViewModel(INavigationService ns, ExportDocuments.AppServices.Interfaces.IExportDocumentsAppService opService,
            IDialogService ds, IMessenger messenger)
            : base(ns, ds, false)
        {
            _opService = opService;
            _headerInfo = new GridExtraHeaderInfo();
            _messenger = messenger;
            // This goes through the property setter, so it also sets ExcludeHistoricalLeavers to
            // true and resets the filters; the next line then finds the value unchanged and does
            // nothing.
            this.ExcludeCurrentLeavers = true;
            this.ExcludeHistoricalLeavers = true;
        }

        #endregion

        #region Helpers
        public int HelpId
        {
            get { return _helpId; }
            set { Set(() => HelpId, ref _helpId, value); }
        }

        /// <summary>
        /// The email map is rebuilt from the freshly wrapped list before the duplicate scan, so
        /// references that were cached earlier cannot cause false duplicates; the service's
        /// validation result is passed through unchanged.
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                var result = _opService.ManageEmployeeOperations.GetOnlineReportsEmployees(null, true);
                var wrappers = result.Data.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>();
                _emailAddresses = EmailHelper.BuildEmailList(wrappers);
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, wrappers);
                EmailHelper.FindInvalidEmailAddresses(wrappers);
                return new DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>(result.Validation, wrappers);
            };
        }

        /// <summary>
        /// AllItems is replaced only when loading completed, and a null Result gives an empty
        /// collection; EnableValidation runs whatever the final state was.
        /// </summary>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<OnlineReportsEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                if (r.State == AsyncProcessorState.Completed)
                {
                    AllItems = r.Result != null ? new ObservableCollection<OnlineReportsEmployeeWrapper>(r.Result.Data) : new ObservableCollection<OnlineReportsEmployeeWrapper>();
                }

                EnableValidation();
            };
        }

        /// <summary>
        /// When access is denied, a message naming the licence-dependent module is shown and
        /// closing is requested, and the method returns before messenger registration and
        /// base.Initialise. The MvvmLight Register overload with true also delivers messages
        /// derived from SetEmailMessage. The tax year start date is read before base.Initialise.
        /// </summary>
        public override void Initialise(IView view)
        {
            if (!_opService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.ManageNewEmployeeStartEventForms).Data)
            {
                // Display no access message and then exit screen

                var moduleName = ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName");

                DialogService.ShowMessage(this.View.GetParentView(), new MessageArgs(MessageTypeEnum.Information, moduleName, ResourceHelper.GetString("NoPermissionEmployees")));

                this.RequestCloseAction(r => { });
                return;
            }
            MessengerInstance.Register<SetEmailMessage>(this, true, HandleMessages);
            var result = _opService.CompanyOperations.GetTaxYearStartDate();
            _taxYearStartDate = result.Data;
            base.Initialise(view);
        }

        /// <summary>
        /// Returns true only for an initialised, non-empty list in which every item has
        /// ReceiveOnlineReports set; an empty list returns false.
        /// </summary>
        protected override bool CheckAreAllSelected()
        {
            if (AllItems != null && IsInitialised && AllItems.Count > 0)
            {
                foreach (var item in AllItems)
                {
                    if (!item.ReceiveOnlineReports)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Properties

        private bool SuspendValidation
        {
            get { return _suspendValidation; }
            set { _suspendValidation = value; }
        }

        /// <summary>
        /// Each of these text properties picks its resource key by whether the CakeHR licence is
        /// present.
        /// </summary>
        public string HelpRedirect
        {
            get
            {
                if (ProductIdentifier.Instance.CakeHRLicensed)
                {
                    return ResourceHelper.GetString("Help.CakeHR.ManageEmployees.RedirectId");
                }
                return ResourceHelper.GetString("Help.ManageEmployees.RedirectId");
            }
        }

        public string ModuleName
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName"); }
        }
        public string HeaderDescription
        {
            get
            {
                if (!ProductIdentifier.Instance.CakeHRLicensed) { return ResourceHelper.GetString("HeaderInfo.ManageEmployees.Description"); }
                return ResourceHelper.GetString("HeaderInfo.ManageCakeHREmployees.Description");
            }
        }

        public string SetEmailInfoText
        {
            get
            {
                if (!ProductIdentifier.Instance.CakeHRLicensed) { return ResourceHelper.GetString("ManageEmployeesDescription4"); }
                return ResourceHelper.GetString("ManageCakeHREmployeesDescription4");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Unlike ClearSelections, this does not set SuspendValidation, so any ReceiveOnlineReports
        /// change notification still reaches the checks in ItemPropertyChanged; the closing pass
        /// re-checks the whole list once more.
        /// </summary>
        public override void SelectAll()
        {
            if (AllItems != null && IsInitialised)
            {
                IsBusy = true;
                foreach (var item in AllItems)
                {
                    item.ReceiveOnlineReports = true;
                }
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(AllItems);
                RaisePropertyChanged(() => IsValid);
                IsBusy = false;
            }
        }

        /// <summary>
        /// With validation suspended, clearing n items triggers none of ItemPropertyChanged's
        /// checks; the duplicate and invalid scans then run once, using the email map as it already
        /// stands.
        /// </summary>
        public override void ClearSelections()
        {
            if (AllItems != null && IsInitialised)
            {
                IsBusy = true;
                SuspendValidation = true;
                foreach (var item in AllItems)
                {
                    item.ReceiveOnlineReports = false;
                }
                SuspendValidation = false;
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(AllItems);
                RaisePropertyChanged(() => IsValid);
                IsBusy = false;
            }
        }

        protected override string StringResourceId => ResourceHelper.GetString("ManageEmployeesResourceId");

        /// <summary>
        /// If any item is invalid, this returns false without calling the base; otherwise, or
        /// before initialisation, the base class decides.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            if (AllItems != null && IsInitialised)
            {
                var result = AllItems.Any(emp => emp.IsValid == false); // Check the tab has valid entries first. This tests the property validation.

                if (result)
                {
                    return false;
                }
            }
            return base.Validate(force);
        }

        /// <summary>
        /// Once initialised, the list is valid only when every item is valid, and an empty list
        /// counts as valid because All is true on no items.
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
            set
            {
                // Does not do anything - it is bound to "HasErrors" in the xaml. But the wrapper will not allow an "empty set" as it provides NotifyDataErrorInfo and this effects the return values.
                return;
            }
        }


        #endregion

        #region Overridded Methods/Events
        /// <summary>
        /// The custom keyboard provider is attached to the grid only when the loaded view is a
        /// ManageEmployeesView.
        /// </summary>
        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);
            if (e.View is ManageEmployeesView)
            {
                var view = e.View as ManageEmployeesView;
                view.GrantAccessGrid.KeyboardCommandProvider = new CustomKeyboardCommandProvider(view.GrantAccessGrid);
            }
        }

        /// <summary>
        /// A ReceiveOnlineReports change also raises Filters and AreAllSelected. For both handled
        /// properties, the item's entry in the map is updated, or added by the indexer, before the
        /// duplicate scan, so the scan sees the new address. An IsValid change on an item is passed
        /// on as a change to the grid's IsValid, and the base handler runs in every case.
        /// </summary>
        protected override void ItemPropertyChanged(OnlineReportsEmployeeWrapper item, string propertyName)
        {
            if ((propertyName == "ReceiveOnlineReports") && (IsInitialised) && (!SuspendValidation))
            {
                RaisePropertyChanged("Filters");
                RaisePropertyChanged(() => AreAllSelected);
                _emailAddresses[item.Reference] = item.EmailAddress;
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(AllItems);
                RaisePropertyChanged(() => IsValid);
            }

            if ((propertyName == "EmailAddress") && (IsInitialised) && (!SuspendValidation))
            {
                // When the email address is changed we also need to validate the uniqueness
                _emailAddresses[item.Reference] = item.EmailAddress;
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, AllItems);
                EmailHelper.FindInvalidEmailAddresses(AllItems);
                RaisePropertyChanged(() => IsValid);
            }

            if (propertyName == "IsValid")
            {
                RaisePropertyChanged(() => IsValid);
            }

            base.ItemPropertyChanged(item, propertyName);
        }


        /// <summary>
        /// The shared header object is refilled on every read, and null is returned under the
        /// CakeHR licence, so no header is shown.
        /// </summary>
        public override object ExtraHeaderInfo
        {
            get
            {
                // This is DATA BINDED to the header info area for display purposes.
                _headerInfo.Heading = ResourceHelper.GetString("ManageEmployeesDescription1");
                _headerInfo.SubText = ResourceHelper.GetString("ManageEmployeesDescription2");
                _headerInfo.Uri = ResourceHelper.GetString("Help.EmployeeDetailsVerificationLetter.Uri");
                return !ProductIdentifier.Instance.CakeHRLicensed ? _headerInfo : null;
            }
        }


        /// <summary>
        /// Save is called on each wrapper before the DTOs are gathered, and they are sent with
        /// CommandOperation.Insert. The finally block clears the busy and cancel flags even on
        /// failure. Because the exception is rethrown, the close request below is reached only
        /// after a successful save.
        /// </summary>
        protected override void OnSave()
        {
            try
            {
                IsBusy = true;
                IsCancellable = false;

                AllItems.ToList().ForEach(i =>
                {
                    i.Save();
                });

                _opService.ManageEmployeeOperations.UpdateOnlineReportsEmployees(CommandOperation.Insert, SetUsersForSave().ToArray());
                base.OnSave();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // Close - We could tell it to stay open - depends on our requirements. Currently we are just closing it. Could return "true" i.e. Mimic Save and Close.
            RequestCloseAction(r => { });
        }



        /// <summary>
        /// This mirrors the registration made in Initialise, so a closed screen receives no further
        /// SetEmailMessage.
        /// </summary>
        public override void OnClosed()
        {
            MessengerInstance.Unregister<SetEmailMessage>(this, HandleMessages);
            base.OnClosed();
        }

        /// <summary>
        /// Every case except the invalid-email one also applies the leaver flags, so invalid
        /// addresses appear even for excluded leavers. IsPropertyValid is treated as returning a
        /// non-empty string when EmailAddress has an error, and unknown filter types return the
        /// list unchanged.
        /// </summary>
        protected override Func<IEnumerable<OnlineReportsEmployeeWrapper>, IEnumerable<OnlineReportsEmployeeWrapper>> Filter(OnlineReportsEmployeeFilterTypes filter, object tag = null)
        {
            switch (filter)
            {
                case OnlineReportsEmployeeFilterTypes.All:
                    return l => l.Where(e => LeaverStateValid(e));
                case OnlineReportsEmployeeFilterTypes.EmployeesWithOnlinePayslips:
                    return l => l.Where(e => e.ReceiveOnlineReports && LeaverStateValid(e));
                case OnlineReportsEmployeeFilterTypes.EmployeesWithoutOnlinePayslips:
                    return l => l.Where(e => !e.ReceiveOnlineReports && LeaverStateValid(e));
                case OnlineReportsEmployeeFilterTypes.EmployeesWithEmailAddress:
                    return l => l.Where(e => !String.IsNullOrEmpty(e.EmailAddress) && LeaverStateValid(e));
                case OnlineReportsEmployeeFilterTypes.EmployeesWithoutEmailAddress:
                    return l => l.Where(e => String.IsNullOrEmpty(e.EmailAddress) && LeaverStateValid(e));
                case OnlineReportsEmployeeFilterTypes.EmployeesWithInvalidEmailAddress:
                    return l => l.Where(e => !String.IsNullOrEmpty(e.IsPropertyValid("EmailAddress")));
                default:
                    return l => l;
            }
        }

        public override bool ShowFilters
        {
            get { return true; }
        }

        /// <summary>
        /// Any employee with a WorkEndDate is excluded while ExcludeCurrentLeavers is set. With
        /// only historical exclusion set and a tax year starting on date D, someone who left the
        /// day before D is removed, while someone leaving on D or later stays; with no start date
        /// loaded, the second rule never removes anyone.
        /// </summary>
        protected bool LeaverStateValid(OnlineReportsEmployeeWrapper wrapper)
        {
            if(ExcludeCurrentLeavers && wrapper.WorkEndDate != null)
            {
                return false;
            }
            if(ExcludeHistoricalLeavers && wrapper.WorkEndDate != null && _taxYearStartDate != null && wrapper.WorkEndDate < _taxYearStartDate)
            {
                return false;
            }
            return true;
        }

        public override string NoContentMessage
        {
            get
            {
                return ResourceHelper.GetString("GrantAccessNoContent");
            }
        }

        #endregion

        #region Supporting Methods
        /// <summary>
        /// Only the SetEmail message id is acted on. The current DTOs go to the service together
        /// with the address structure and replace flag. The returned list is wrapped, the email map
        /// is rebuilt from it rather than patched, and after the checks it replaces AllItems; the
        /// filters are then reset and retitled so their counts match the new list.
        /// </summary>
        private void HandleMessages(SetEmailMessage message)
        {
            if (message.MessageId == SetEmailMessageEnum.SetEmail)
            {
                var dtos = AllItems.Select(e => e.Save()).ToArray();
                var results = _opService.ManageEmployeeOperations.UpdateOnlineReportsEmployeeEmailAddresses(dtos,
                                                                                                message.EmailAddressStructure,
                                                                                                message.ReplaceExistingEmailAddress).WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>();

                _emailAddresses = EmailHelper.BuildEmailList(results);
                EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, results);
                // Invalid addresses are checked on the results, which become the new AllItems on
                // the next line.
                EmailHelper.FindInvalidEmailAddresses(results);
                AllItems = new ObservableCollection<OnlineReportsEmployeeWrapper>(results);
                foreach (var filter in Filters)
                {
                    filter.ResetFilter();
                    filter.UpdateTitle();
                }
            }
        }

        /// <summary>
        /// Gathers each wrapper's DTO in list order; the collection type only serves as a list
        /// here.
        /// </summary>
        private IEnumerable<OnlineReportsEmployeeDTO> SetUsersForSave()
        {
            var usersToSave = new ObservableCollection<OnlineReportsEmployeeDTO>();
            foreach (var item in AllItems)
            {
                usersToSave.Add(item.DTO);
            }
            return usersToSave;
        }
        #endregion

        /// <summary>
        /// The command is created once on first read, and because CanSetEmail returns true it is
        /// always enabled unless a subclass overrides it.
        /// </summary>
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
        /// Only the dialog is opened here; the bulk update itself happens in HandleMessages when a
        /// SetEmailMessage with the SetEmail id arrives.
        /// </summary>
        protected virtual void OnSetEmail()
        {
            ShowViewModel<SetEmailViewModel>();
        }

        /// <summary>
        /// Should current employees who have left be excluded from the list.
        /// </summary>
        public bool ExcludeCurrentLeavers
        {
            get
            {
                return _excludeCurrentLeavers;
            }
            set
            {
                // Turning this on forces historical exclusion on as well, while turning it off
                // leaves that flag as it is. ExcludeHistoricalLeaversEnabled is raised either way
                // because it is the inverse of this flag.
                if (value != _excludeCurrentLeavers)
                {
                    _excludeCurrentLeavers = value;
                    if (value)
                    {
                        this.ExcludeHistoricalLeavers = true;
                        RaisePropertyChanged(() => this.ExcludeHistoricalLeavers);
                    }
                    RaisePropertyChanged(() => this.ExcludeHistoricalLeaversEnabled);
                    ResetFilters();
                }
            }
        }

        /// <summary>
        /// Should historical employees who have left be excluded from the list.
        /// </summary>
        public bool ExcludeHistoricalLeavers
        {
            get
            {
                return _excludeHistoricalLeavers;
            }
            set
            {
                if (value != _excludeHistoricalLeavers)
                {
                    _excludeHistoricalLeavers = value;
                    // Changing the flag changes which rows LeaverStateValid lets through, so the
                    // filters are rebuilt.
                    ResetFilters();
                }
            }
        }

        /// <summary>
        /// Excluding current leavers already removes everyone with an end date, so the historical
        /// option only matters, and is only enabled, when that flag is off.
        /// </summary>
        public bool ExcludeHistoricalLeaversEnabled
        {
            get 
            {
                return !this.ExcludeCurrentLeavers;
            }
        }

        /// <summary>
        /// Each filter is reset and retitled. The selected filter is then replaced by a new object
        /// carrying the same filter function, so a property change is raised and the grid applies
        /// it again.
        /// </summary>
        private void ResetFilters()
        {
            if(this.Filters != null)
            {
                foreach(var filter in this.Filters)
                {
                    filter.ResetFilter();
                    filter.UpdateTitle();
                }
            }
            // Force update here as not monitored
            if(this.SelectedFilter != null)
            {
                this.SelectedFilter = new FilterDTO<OnlineReportsEmployeeWrapper>
                {
                    Name = "manageemployees",
                    Filter = this.SelectedFilter.Filter
                };
            }
        }
    }

    /// <summary>
    /// An observable collection of access-right wrappers; the second constructor copies the items
    /// of the given sequence into it.
    /// </summary>
    public class EmployeesGrantAccessCollection : ObservableCollection<UserAccessRightsWrapper>
    {
        public EmployeesGrantAccessCollection() { }
        public EmployeesGrantAccessCollection(IEnumerable<UserAccessRightsWrapper> collection)
            : base(collection)
        {
        }
    }
}
