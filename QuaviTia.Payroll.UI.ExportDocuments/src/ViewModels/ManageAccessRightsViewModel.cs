/*
 * Drives a Prism-navigated screen where HR administrators change the access rights of client
 * administrators and add or remove HR users, then save everything in one pass. OnNavigatedTo first
 * checks that the access-rights query finds a holder of the AccessRights right. It then reads the
 * current user's email and loads both lists through IExportDocumentsController. Edits stay local,
 * as dirty wrappers or HRUserStatus values, until OnSave sends updates, creates and deletes in
 * that order. Wrapper PropertyChanged events re-query the Delete and Save commands, and every
 * command's CanExecute returns false while IsBusy is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Prism.Commands;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Model;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    /// <summary>
    /// Implements INavigationAware so Prism hands over the navigation context and its parameters;
    /// the stored context is later used to navigate back to SettingsView.
    /// </summary>
    public class ManageAccessRightsViewModel : CommonViewModel, INavigationAware
    {
        #region private fields

        private readonly SageDialogService _dialogService;
        private readonly IConfirmationDialog _confirmationDialog;
        private readonly INotificationDialog _notificationDialog;
        private ISolviVanHelper _solviVanHelper;

        private bool _isBusy;
        /// <summary>
        /// Email of the signed-in user, refetched before each HR user load. Any HR user whose
        /// address matches it, ignoring case, gets CanDelete false. It is internal, so code in the
        /// same assembly can read or set it.
        /// </summary>
        internal string _currentUserEmailAddress;

        /// <summary>
        /// Email list rebuilt from HRUsers after each successful load and after each EmailAddress
        /// change, then handed to EmailHelper.FindDuplicateEmailAddresses together with the users.
        /// </summary>
        private List<string> _emailAddresses;

        private ObservableCollection<UserAccessRightsWrapper> _userAccessRights;
        private ObservableCollection<HRUserWrapper> _hrUsers;
        /// <summary>
        /// Set when the HR user query fails; NoServiceAccessText then holds the message that
        /// applies.
        /// </summary>
        private bool _noServiceAccess;
        private string _noServiceAccessText;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the injected services and builds the commands at once, so the command properties
        /// are set as soon as the object exists.
        /// </summary>
        public ManageAccessRightsViewModel(
            SageDialogService dialogService,
            IConfirmationDialog confirmationDialog,
            INotificationDialog notificationDialog,
            ISolviVanHelper solviVanHelper,
            IPayrollApi api)
        {
            this._dialogService = dialogService;
            this._confirmationDialog = confirmationDialog;
            this._notificationDialog = notificationDialog;
            this._solviVanHelper = solviVanHelper;
            this.Api = api;
            this.Initialize();
        }

        #endregion

        /// <summary>
        /// Each command's CanExecute reads IsBusy, so starting with false leaves the commands gated
        /// only by their other conditions.
        /// </summary>
        private void Initialize()
        {
            this.IsBusy = false;
            this.NoServiceAccess = false;

            this.CreateUserCommand = new DelegateCommand(this.OnCreateUser, this.CanCreateUser);
            this.DeleteUserCommand = new DelegateCommand(this.OnDeleteUser, this.CanDeleteUser);
            this.SaveCommand = new DelegateCommand<Window>(this.OnSave, this.CanSave);
            this.CancelCommand = new DelegateCommand<Window>(this.OnCancel, this.CanCancel);
        }

        #region Properties

        /// <summary>
        /// Raised through SetProperty. CanCreateUser, CanDeleteUser, CanSave and CanCancel all
        /// return false while it is true.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                this.SetProperty<bool>(ref _isBusy, value);
            }
        }


        /// <summary>
        /// Filled by OnNavigatedTo from the first navigation parameter. GetHRUsers and OnSave read
        /// its AuthenticationToken, and ReturnToSettingsView passes it back as ModuleParameters.
        /// </summary>
        internal IExportDocumentsAuthenticatedUIParameters UIParameters { get; set; }
        internal NavigationContext NavigationContext { get; set; }
        /// <summary>
        /// Set only by the constructor; every API call in this class goes through its
        /// IExportDocumentsController.
        /// </summary>
        internal IPayrollApi Api { get; }

        #endregion

        #region Properties: Commands

        public ICommand CreateUserCommand { get; set; }
        public ICommand DeleteUserCommand { get; set; }
        public ICommand SaveCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion

        #region Properties: Children

        /// <summary>
        /// Replacing the collection moves the CollectionChanged handler and each wrapper's
        /// PropertyChanged handler from the old collection to the new one. This way Save and
        /// NoContentToShow follow only the list on screen.
        /// </summary>
        public ObservableCollection<UserAccessRightsWrapper> UserAccessRights
        {
            get
            {
                return _userAccessRights;
            }

            set
            {
                if (_userAccessRights != value)
                {
                    if (_userAccessRights != null)
                    {
                        _userAccessRights.CollectionChanged -= UserAccessRights_CollectionChanged;
                        foreach(UserAccessRightsWrapper uaw in _userAccessRights)
                        {
                            uaw.PropertyChanged -= UserAccessRights_PropertyChanged;
                        }
                    }
                }

                // SetProperty returns true only when the reference changed, and NoContentToShow is
                // derived from this collection, so it is raised as well.
                if (this.SetProperty(ref _userAccessRights, value))
                {
                    this.RaisePropertyChanged(nameof(this.NoContentToShow));
                }

                if (_userAccessRights != null)
                {
                    _userAccessRights.CollectionChanged += UserAccessRights_CollectionChanged;
                    foreach(UserAccessRightsWrapper uaw in _userAccessRights)
                    {
                        uaw.PropertyChanged += UserAccessRights_PropertyChanged;
                    }
                }

            }
        }

        /// <summary>
        /// Adding or removing items can flip NoContentToShow, for example when the first item is
        /// added to an empty list.
        /// </summary>
        void UserAccessRights_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(NoContentToShow));
        }

        /// <summary>
        /// Handlers are detached from the old wrappers and attached to every wrapper of the new
        /// collection. Wrappers added afterwards, as in OnCreateUser, must be subscribed by whoever
        /// adds them.
        /// </summary>
        public ObservableCollection<HRUserWrapper> HRUsers
        {
            get
            {
                return _hrUsers;
            }

            set
            {
                if (_hrUsers != value)
                {
                    if (_hrUsers != null)
                    {
                        foreach(HRUserWrapper hruw in _hrUsers)
                        {
                            hruw.PropertyChanged -= HRUser_PropertyChanged;
                        }
                    }
                }

                this.SetProperty(ref _hrUsers, value);

                foreach (HRUserWrapper hruw in _hrUsers)
                {
                    hruw.PropertyChanged += HRUser_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// True when the list is null or empty; refreshed through the setter and through
        /// UserAccessRights_CollectionChanged.
        /// </summary>
        public bool NoContentToShow => (this.UserAccessRights == null || this.UserAccessRights.Count == 0);
        public string NoContentText => QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.NoContent");

        /// <summary>
        /// Set false at the start of every GetHRUsers call and true only when the HR user query
        /// fails.
        /// </summary>
        public bool NoServiceAccess
        {
            get
            {
                return _noServiceAccess;
            }

            set
            {
                this.SetProperty<bool>(ref _noServiceAccess, value);
            }
        }
        public string NoServiceAccessText
        {
            get
            {
                return _noServiceAccessText;
            }

            set
            {
                this.SetProperty<string>(ref _noServiceAccessText, value);
            }
        }

        #endregion

        #region Binding: Title
        public string Title
        {
            get
            {
                return QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.Title");
            }
        }

        #endregion


        #region Implements INavigationAware

        /// <summary>
        /// Returns void, so Prism does not await it. The parameters are stored first because
        /// GetHRUsers reads the authentication token from UIParameters.
        /// </summary>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.NavigationContext = navigationContext;
            // Only the first navigation parameter is inspected. If it is not
            // IExportDocumentsAuthenticatedUIParameters, UIParameters keeps its earlier value.
            var reqScopedParameters = navigationContext?.Parameters.FirstOrDefault();
            if (reqScopedParameters?.Value is IExportDocumentsAuthenticatedUIParameters moduleParameters)
            {
                this.UIParameters = moduleParameters;
            }

            try
            {
                // Keeps every command disabled through the access check and both loads.
                this.IsBusy = true;

                await this.CheckCurrentUserAccess();

                // The email must be known before GetHRUsers runs, because that method compares
                // each HR user's address against it to set CanDelete.
                ISolviVanUserInfo solviVanUserInfo = await this._solviVanHelper.GetCurrentUserInfoAsync();
                this._currentUserEmailAddress = solviVanUserInfo?.Email;

                // Access rights load before HR users, and each replaces its collection inside
                // SafeInvokeAsync. Save is re-queried after both loads because the collections it
                // inspects were replaced.
                await this.GetUserAccessRights();
                await this.GetHRUsers();

                ((DelegateCommand<Window>)this.SaveCommand).RaiseCanExecuteChanged();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Cleared in finally, so IsBusy does not stay true when the access check or a load
                // throws.
                await SafeInvokeAsync(() =>
                {
                    this.IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view, so
        /// OnNavigatedTo reloads all data each time.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        [ExcludeFromCodeCoverage]
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion


        #region Checks the current user loggin in has access to this module
        /// <summary>
        /// Queries with UserType.HrAdministrator, an empty employee list and only
        /// AccessRightsType.AccessRights. A failed call and an empty result are treated alike: a
        /// no-permission notice is shown and navigation back to SettingsView is requested.
        /// </summary>
        internal async Task CheckCurrentUserAccess()
        {
            // Re 21V2 - Grant Access function for HR Admin Module.
            IPayrollApi api = this.Api;
            UserType currentUserType = UserType.HrAdministrator;
            List<short> currentEmployeeList = new List<short>(); // Empty list
            List<AccessRightsType> currentUserRights = new List<AccessRightsType>() { AccessRightsType.AccessRights }; // Specific right needed only.

            IResult<ICollection<UserAccessRightsDTO>> result = await api.GetController<IExportDocumentsController>().GetUserAccessRightsAsync(currentUserType, currentEmployeeList, currentUserRights);
            if (!result.Succeeded || !result.Data.Any())
            {
                string caption = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("EDModuleName");
                string mainText = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.NoPermissionAccessRights");
                string subText = string.Empty;

                this._notificationDialog.ShowNotificationDialog(caption, mainText, subText);

                // ReturnToSettingsView only issues a navigation request; it does not end the
                // calling method.
                this.ReturnToSettingsView();
            }
        }
        [ExcludeFromCodeCoverage]
        private void ReturnToSettingsView()
        {
            // The module parameters travel back under the ModuleParameters key. With no navigation
            // context or navigation service, the null-conditional calls do nothing.
            NavigationParameters navigationParameters = new NavigationParameters
            {
                { "ModuleParameters", this.UIParameters }
            };
            
            this.NavigationContext?.NavigationService?.RequestNavigate("SettingsView", navigationParameters);
        }
        #endregion

        #region Gets the list of Access Rights

        /// <summary>
        /// Loads client administrators together with the HR administrator module right and the
        /// self-serve grant right. A failed call yields a new empty collection rather than keeping
        /// the old list, which makes NoContentToShow true.
        /// </summary>
        internal async Task GetUserAccessRights()
        {
            // Re W-008702 - Replace Standard Users with Client Administrators View
            IPayrollApi api = this.Api;
            UserType systemUserType = UserType.ClientAdministrator;
            List<short> emptyEmployeeList = new List<short>();      // Empty list
            List<AccessRightsType> accessRightsList = new List<AccessRightsType>() { AccessRightsType.AccessToHrAdministratorModule, AccessRightsType.GrantAccessToSelfServeUsers };

            IResult<ICollection<UserAccessRightsDTO>> result = await api.GetController<IExportDocumentsController>().GetUserAccessRightsAsync(systemUserType, emptyEmployeeList, accessRightsList);
            if (result.Succeeded)
            {
                await SafeInvokeAsync(() =>
                {
                    // Each DTO is wrapped, and assigning the new collection runs the setter, which
                    // subscribes to every wrapper.
                    this.UserAccessRights = new ObservableCollection<UserAccessRightsWrapper>(result.Data.Select(x => new UserAccessRightsWrapper(x)));
                });
            }
            else
            {
                await SafeInvokeAsync(() =>
                {
                    this.UserAccessRights = new ObservableCollection<UserAccessRightsWrapper>();
                });
            }
        }

        /// <summary>
        /// Requires UIParameters to be set, since the token is read from it. On success HRUsers is
        /// replaced and the duplicate-email check runs again. On failure HRUsers keeps its previous
        /// value, and NoServiceAccess is set along with its text.
        /// </summary>
        internal async Task GetHRUsers()
        {
            this.NoServiceAccess = false;

            QuaviTia.Payroll.Common.IResult<ICollection<HRUserDTO>> result = await this.Api.GetController<IExportDocumentsController>().GetHRUsersAsync(this.UIParameters.AuthenticationToken);
            if (result.Succeeded)
            {
                await SafeInvokeAsync(() =>
                {
                    this.HRUsers = new ObservableCollection<HRUserWrapper>(result.Data.Select(x => new HRUserWrapper(x)));
                });

                this._emailAddresses = EmailHelper.BuildEmailList(this.HRUsers);
                EmailHelper.FindDuplicateEmailAddresses(this._emailAddresses, this.HRUsers);
            }
            else
            {
                // User may not have a Service account. (restrict access to Grant Access view)
                await SafeInvokeAsync(() =>
                {
                    this.NoServiceAccess = true;
                });

                // Any message containing Forbidden selects the no-permissions text. Every other
                // failure, including one with no messages, selects the no-access text.
                if (result.Messages.Any(e => e.Contains("Forbidden")))
                {
                    // User's account does not have required permissions.  (can access Grant Access view)
                    await SafeInvokeAsync(() =>
                    {
                        this.NoServiceAccessText = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.NoServicePermissions");
                    });
                }
                else
                {
                    // User's account has been classed as not having a valid account.
                    await SafeInvokeAsync(() =>
                    {
                        this.NoServiceAccessText = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.NoServiceAccess");
                    });
                }
            }

            // Runs after both branches, so after a failed reload the previously loaded users still
            // get CanDelete recomputed.
            if (this.HRUsers != null)
            {
                await SafeInvokeAsync(() =>
                {
                    foreach (HRUserWrapper wrapper in this.HRUsers)
                    {
                        // Uses an ordinal, case-insensitive comparison. Two addresses that differ
                        // only in letter case count as equal and give CanDelete false. A null
                        // current email matches no user whose address is non-null.
                        wrapper.CanDelete = (String.Compare(wrapper.EmailAddress, this._currentUserEmailAddress, StringComparison.OrdinalIgnoreCase) != 0);
                    }
                });
            }
        }
        #endregion


        #region Create User: Responsible for creating the User and to display the new user with an empty address.

        /// <summary>
        /// Creating is blocked only while busy.
        /// </summary>
        internal bool CanCreateUser()
        {
            bool canExecute = true;

            if (this.IsBusy)
            {
                canExecute = false;
            }

            return canExecute;
        }

        /// <summary>
        /// Adds a blank user with status AwaitingCreate that exists only locally until OnSave sends
        /// it. It subscribes itself because the HRUsers setter wires only the wrappers present when
        /// the collection is assigned. If HRUsers is null, the new user is not added anywhere.
        /// </summary>
        internal void OnCreateUser()
        {
            HRUserWrapper newUser = new HRUserWrapper(new HRUserDTO
            {
                Status = HRUserStatus.AwaitingCreate,
                EmailAddress = string.Empty
            });
            newUser.CanDelete = true;

            newUser.PropertyChanged += this.HRUser_PropertyChanged;

            this.HRUsers?.Add(newUser);
        }

        #endregion

        #region Delete User: Responsible for deleting the selected Users.

        /// <summary>
        /// Enabled only when not busy, HRUsers is loaded and at least one user is selected. It is
        /// re-queried whenever an HR user's IsSelected changes.
        /// </summary>
        internal bool CanDeleteUser()
        {
            bool canExecute = true;

            if (this.IsBusy)
            {
                canExecute = false;
            }
            else if (this.HRUsers == null)
            {
                canExecute = false;
            }
            else
            {
                if (this.HRUsers.All(x => x.IsSelected == false))
                {
                    canExecute = false;
                }
            }

            return canExecute;
        }

        /// <summary>
        /// After confirmation, each selected user with status NoChange becomes AwaitingDelete and
        /// stays in the list for OnSave to send. Each selected AwaitingCreate user becomes Deleted
        /// and is removed from the list.
        /// </summary>
        internal void OnDeleteUser()
        {
            var deleteUsers = this.HRUsers?.Where(e => e.IsSelected == true).ToList();
            // The selected addresses are joined with carriage returns into the confirmation text,
            // one address per line.
            var allUsers = string.Join("\r", deleteUsers.Select(e => e.EmailAddress));

            var title = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.RemoveUser");
            var message = string.Format(QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.Remove.MainText"), allUsers);
            var buttonLabel = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.GrantAccess.Remove");

            if (this._confirmationDialog.ShowConfirmationDialog(title, message, buttonLabel))
            {
                foreach (HRUserWrapper user in this.HRUsers)
                {
                    if (user.IsSelected)
                    {
                        // Both branches clear IsSelected and CanDelete, so a marked user cannot be
                        // picked again. A user set to AwaitingDelete here does not match the
                        // AwaitingCreate check below.
                        if (user.UserStatus == HRUserStatus.NoChange)
                        {
                            user.UserStatus = HRUserStatus.AwaitingDelete;
                            user.CanDelete = false;
                            user.IsSelected = false;
                        }

                        if (user.UserStatus == HRUserStatus.AwaitingCreate)
                        {
                            user.UserStatus = HRUserStatus.Deleted;
                            user.CanDelete = false;
                            user.IsSelected = false;
                        }
                    }
                }

                // Find all records that should be deleted, and remove the from the UI.
                for (int recordIndex = this.HRUsers.Count - 1; recordIndex >= 0; --recordIndex)
                {
                    // Walking backwards keeps the indices still to be visited valid after
                    // RemoveAt. With Deleted users at 0 and 1, removing 1 and then 0 clears both.
                    // A forward walk would shift the second user to index 0 and skip it.
                    if (this.HRUsers[recordIndex].UserStatus == HRUserStatus.Deleted)
                    {
                        this.HRUsers.RemoveAt(recordIndex);
                    }
                }

                this.RaisePropertyChanged(nameof(this.HRUsers));
            }
        }

        #endregion

        #region Save: Responsible for saving the list of Access rights, then all created, then all deleted users.
        /// <summary>
        /// True when not busy and at least one kind of change is ready. That means a dirty
        /// access-rights wrapper, or AwaitingCreate users that all report IsValid, or
        /// AwaitingDelete users that all report IsValid. Two AwaitingCreate users, one of them
        /// invalid, with no other change give false. One dirty access-rights wrapper alone gives
        /// true.
        /// </summary>
        internal bool CanSave(Window obj)
        {
            bool canExecute = false;

            bool hasUpdates = false;
            bool hasCreates = false;
            bool hasDeletes = false;

            if (!this.IsBusy)
            {
                if (this.UserAccessRights != null)
                {
                    if (this.UserAccessRights.Any(uae => uae.IsDirty))
                    {
                        hasUpdates = true;
                    }
                }

                // Confirms if some NEW users have been created AND every NEW user has an email address.
                if (this.HRUsers != null)
                {
                    if (this.HRUsers.Any(hru => hru.UserStatus == HRUserStatus.AwaitingCreate))
                    {
                        if (this.HRUsers.Where(hru => hru.UserStatus == HRUserStatus.AwaitingCreate).ToList().All(hru => hru.IsValid))
                        {
                            hasCreates = true;
                        }
                    }
                }

                if (this.HRUsers != null)
                {
                    if (this.HRUsers.Any(hru => hru.UserStatus == HRUserStatus.AwaitingDelete))
                    {
                        if (this.HRUsers.Where(hru => hru.UserStatus == HRUserStatus.AwaitingDelete).ToList().All(hru => hru.IsValid))
                        {
                            hasDeletes = true;
                        }
                    }
                }
            }

            canExecute = hasUpdates || hasCreates || hasDeletes;
            return canExecute;
        }

        /// <summary>
        /// Sends three batches in order: access-rights updates, then creates, then deletes. A
        /// failed batch shows a notification and clears isSuccessful but does not stop the later
        /// batches. On full success the view returns to SettingsView. Otherwise the email and both
        /// lists are reloaded from the API.
        /// </summary>
        internal async void OnSave(Window obj)
        {
            this.IsBusy = true;

            // Set success flag for actions run below.
            bool isSuccessful = true;

            try
            {
                if (this.UserAccessRights != null)
                {
                    if (this.UserAccessRights.Any(uar => uar.IsDirty))
                    {
                        List<ApplyAccessRightsDTO> aarFilter = new List<ApplyAccessRightsDTO>();
                        // Each dirty wrapper becomes one ApplyAccessRightsDTO. Items selected
                        // across all its parents go to Activate, and unselected ones go to
                        // Deactivate. For example, item A selected and item B unselected give
                        // Activate [A] and Deactivate [B].
                        foreach (UserAccessRightsWrapper uaw in this.UserAccessRights.Where(uar => uar.IsDirty).ToList())
                        {
                            ApplyAccessRightsDTO aar = new ApplyAccessRightsDTO()
                            {
                                UserId = uaw.UserId,
                                Activate = uaw.AccessRightParents.SelectMany(a => a.AccessRightItems).Where(s => s.IsSelected == true).Select(s => s.AccessRight).ToList(),
                                Deactivate = uaw.AccessRightParents.SelectMany(a => a.AccessRightItems).Where(s => s.IsSelected == false).Select(s => s.AccessRight).ToList()
                            };
                            aarFilter.Add(aar);
                        }

                        // All dirty wrappers are sent in one call. A failure shows the generic
                        // error caption with empty texts.
                        IResult setUserAccessRights = await this.Api.GetController<IExportDocumentsController>().SetUserAccessRightsAsync(aarFilter);
                        if (!setUserAccessRights.Succeeded)
                        {
                            string caption = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("UnexpectedErrorCaption");
                            string mainText = String.Empty;
                            string subText = String.Empty;

                            this._notificationDialog.ShowNotificationDialog(caption, mainText, subText);

                            isSuccessful = false;
                        }
                    }
                }

                if (this.HRUsers != null)
                {
                    if (this.HRUsers.Any(hru => hru.UserStatus == HRUserStatus.AwaitingCreate))
                    {
                        List<HRUserWrapper> addUsers = this.HRUsers.Where(hru => hru.UserStatus == HRUserStatus.AwaitingCreate).ToList();

                        // All AwaitingCreate users go in one call with the authentication token.
                        // On failure, any entries in createResult.Data are listed one per line in
                        // the CantAdd message.
                        var createResult = await this.Api.GetController<IExportDocumentsController>().CreateHRUsersAsync(addUsers.Select(hru => hru.ToDTO()).ToList(), this.UIParameters.AuthenticationToken);
                        if (!createResult.Succeeded)
                        {
                            var others = createResult.Data != null ? string.Join("\r\n", createResult.Data.Select(e => e)) : string.Empty;

                            string caption = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("UnexpectedErrorCaption");
                            string mainText = string.Format(QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.ManageUsers.CantAdd"), others);
                            string subText = String.Empty;

                            this._notificationDialog.ShowNotificationDialog(caption, mainText, subText);

                            isSuccessful = false;
                        }
                    }
                }

                if (this.HRUsers != null)
                {
                    if (this.HRUsers.Any(hru => hru.UserStatus == HRUserStatus.AwaitingDelete))
                    {
                        List<HRUserWrapper> deleteUsers = this.HRUsers.Where(hru => hru.UserStatus == HRUserStatus.AwaitingDelete).ToList();

                        // All AwaitingDelete users go in one call. The CantDelete message is shown
                        // only when the failed result carries entries, but isSuccessful is cleared
                        // either way.
                        IResult<ICollection<HRUserDTO>> result = await this.Api.GetController<IExportDocumentsController>().DeleteHRUsersAsync(deleteUsers.Select(hru => hru.ToDTO()).ToList(), this.UIParameters.AuthenticationToken);
                        if (!result.Succeeded)
                        {
                            if (result.Data != null)
                            {
                                if (result.Data.Any())
                                {
                                    var notDeleted = string.Join("\r\n", result.Data.Select(e => e));

                                    string caption = QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("UnexpectedErrorCaption");
                                    string mainText = string.Format(QuaviTia.Payroll.UI.Common.ResourceHelper.GetString("HR.ManageUsers.CantDelete"), notDeleted);
                                    string subText = String.Empty;

                                    this._notificationDialog.ShowNotificationDialog(caption, mainText, subText);
                                }
                            }

                            isSuccessful = false;
                        }
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // IsBusy is cleared before the outcome is handled, so the navigation or reload
                // below does not run with IsBusy set.
                await SafeInvokeAsync(() =>
                {
                    this.IsBusy = false;
                });
            }

            if (isSuccessful)
            {
                // Close Window.
                this.ReturnToSettingsView();
            }
            else
            {
                // Reset data, an error occured when trying to save data in the database.
                ISolviVanUserInfo solviVanUserInfo = await this._solviVanHelper.GetCurrentUserInfoAsync();
                // The email is refetched before GetHRUsers, for the same CanDelete reason as in
                // OnNavigatedTo.
                this._currentUserEmailAddress = solviVanUserInfo?.Email;

                await this.GetUserAccessRights();
                await this.GetHRUsers();
            }
        }

        #endregion

        #region Cancel
        /// <summary>
        /// Refused only while busy. Cancelling navigates away without sending local edits.
        /// </summary>
        internal bool CanCancel(Window obj)
        {
            return this.IsBusy ? false : true;
        }

        [ExcludeFromCodeCoverage]
        internal void OnCancel(Window obj)
        {
            this.ReturnToSettingsView();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Only a change reported as AccessRightParents re-queries Save; other wrapper property
        /// changes leave the command's state as it was.
        /// </summary>
        void UserAccessRights_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AccessRightParents")
            {
                ((DelegateCommand<Window>)this.SaveCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// An IsSelected change re-queries Delete, and a UserStatus change re-queries Save. An
        /// EmailAddress edit rebuilds the email list, reruns the duplicate check over all HR users
        /// and re-queries Save.
        /// </summary>
        void HRUser_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                ((DelegateCommand)this.DeleteUserCommand).RaiseCanExecuteChanged();
            }

            if (e.PropertyName == "UserStatus")
            {
                ((DelegateCommand<Window>)this.SaveCommand).RaiseCanExecuteChanged();
            }

            if (e.PropertyName == "EmailAddress")
            {
                this._emailAddresses = EmailHelper.BuildEmailList(this.HRUsers);
                EmailHelper.FindDuplicateEmailAddresses(this._emailAddresses, this.HRUsers);
                ((DelegateCommand<Window>)this.SaveCommand).RaiseCanExecuteChanged();
            }
        }

        #endregion
    }
}
