/*
 * A WPF view model for a grid that edits payslip access rights for each user, alongside a separate
 * editable list of service users keyed by e-mail address. On load it reads the signed-in user's
 * e-mail, then the service users, then attaches a change handler to each service user row; the
 * grid rows come from the base class through the load function and loaded callback pair. Adding
 * and deleting only change the local ServiceUsers list and the UsersToDelete queue. Nothing
 * reaches the service until OnSave, which writes the access rights for every grid row, then adds
 * new service users, then deletes the queued ones.
 */
using Common.UI.Helpers;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace ED.UI
{

    /// <summary>
    /// Grid rows are UserAccessRightsWrapper items built from ReadUserAccessRights DTOs, and
    /// ShowFilters is always false for this grid.
    /// </summary>
    public class CakeAccessRightsViewModel : GridViewModel<EmployeesGrantAccessCollection, UserAccessRightsWrapper, ReadUserAccessRights, NofiltersEnum>
    {

        /// <summary>
        /// Every read and write of access rights and service users goes through this service.
        /// </summary>
        private readonly IExportDocumentsAppService _opService;
        private GridFooterInfo _footerInfo;
        private GridExtraHeaderInfo _headerInfo;
        private int _helpId = 10602;
        private bool _anyUsersSelected;
        private bool _noServiceAccess;
        private string _noServiceAccessText;
        /// <summary>
        /// Stays null until a service user fetch first succeeds; after that each successful fetch
        /// replaces the whole collection.
        /// </summary>
        private ObservableCollection<OnlineServicesAccessRightsWrapper> _serviceUsers;



        ///Consts......................................
        public AccessRights[] PayslipsAccessRights = new[] { AccessRights.PaySlipsGrantAccess, AccessRights.PaySlipsSetPreferences };

        #region Constructor

        public CakeAccessRightsViewModel(INavigationService ns, IExportDocumentsAppService opService, IDialogService ds) : base(ns, ds, false)
        {
            _opService = opService;

            _footerInfo = new GridFooterInfo();
            _headerInfo = new GridExtraHeaderInfo();

            AddUserCommand = new GalaSoft.MvvmLight.Command.RelayCommand(AddUser);
            // The delete command can run only while AnyUsersSelected is true, and
            // wrapper_PropertyChanged keeps that flag current from each row's IsSelected.
            DeleteUserCommand = new GalaSoft.MvvmLight.Command.RelayCommand(DeleteUser, () => AnyUsersSelected);

            // Created only here and never reassigned, so later code clears it rather than
            // replacing it.
            UsersToDelete = new List<OnlineServicesAccessRightsWrapper>();
        }

        #endregion Constructor


        /// Overrides......................................

        public override void Initialise(IView view)
        {
            //Don't allow user to change user access rights if they don't have permission
            if (!_opService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.GrantAccessRights).Data)
            {
                // When the permission check fails, a message is shown and a close is requested,
                // and the early return means base.Initialise never runs for this view.
                DialogService.ShowMessage(Common.UI.Helpers.VisualTreeHelpers.GetParentView(View), new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("NoPermissionAccessRights"),
                     MessageBoxButton.OK));
                RequestCloseAction(r =>
                {
                    return;
                });

                return;
            }
            base.Initialise(view);
        }

        public int HelpId
        {
            get { return _helpId; }
            set
            {
                Set(() => HelpId, ref _helpId, value);
            }
        }

        /// <summary>
        /// GetCurrentUser must finish before GetServiceAccessRights, because each row's CanDelete
        /// is worked out by comparing its e-mail with CurrentUser. The finally block clears IsBusy
        /// even if a fetch throws, and base.OnViewLoaded is reached only when nothing throws.
        /// </summary>
        protected override async void OnViewLoaded(ViewLoadedEventArgs e)
        {
            try
            {
                IsBusy = true;

                AnyUsersSelected = false;

                UsersToDelete?.Clear();

                await GetCurrentUser();
                GetServiceAccessRights();
                HookWrappers();

                // IsValid is computed from ServiceUsers, so it is raised again once the list and
                // its handlers are in place.
                RaisePropertyChanged(() => IsValid);
            }
            finally
            {
                IsBusy = false;
            }

            base.OnViewLoaded(e);
        }

        /// <summary>
        /// A failed fetch keeps the previous ServiceUsers and only sets the no-access flag and its
        /// message text.
        /// </summary>
        private void GetServiceAccessRights()
        {
            NoServiceAccess = false;

            IResult<List<OnlineServicesAccessRightsDTO>> accessRightsResult = _opService.CakeServiceOperations.GetCakeUsers();

            if (accessRightsResult.Validation.Succeeded)
            {
                ServiceUsers = new ObservableCollection<OnlineServicesAccessRightsWrapper>(WrapperFactory.WrapObjects<OnlineServicesAccessRightsWrapper, OnlineServicesAccessRightsDTO>(accessRightsResult.Data, dto => new OnlineServicesAccessRightsWrapper(dto)));
            }
            else
            {
                NoServiceAccess = true;

                // A 403 entry anywhere in the validation picks the permissions text. For example,
                // failures with ids 500 and 403 show NoServicePermissions, while a lone 500 shows
                // NoServiceAccess.
                if (accessRightsResult.Validation.Any(e => e.Id == 403))
                {
                    NoServiceAccessText = ResourceHelper.GetString("NoServicePermissions");
                }
                else
                {
                    NoServiceAccessText = ResourceHelper.GetString("NoServiceAccess");
                }
            }

            // CanDelete is set on every service user, true only for the row whose e-mail matches
            // the signed-in user, ignoring case. Every row is visited, so none is skipped.
            ServiceUsers?.ToList().ForEach(e => e.CanDelete = string.Compare(e.EmailAddress, CurrentUser, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// CurrentUser changes only on a successful, non-empty answer; otherwise it keeps its
        /// earlier value, which is null before the first success.
        /// </summary>
        private async Task GetCurrentUser()
        {
            IResult<string> userEmailResult = await _opService.CakeServiceOperations.GetCurrentUserEmail();

            if (userEmailResult.Validation.Succeeded && !string.IsNullOrEmpty(userEmailResult.Data))
            {
                CurrentUser = userEmailResult.Data;
            }
        }

        /// <summary>
        /// Runs two queries: it fetches every user id, then the payslip rights for those ids. Each
        /// DTO is wrapped with the service and the rights array, and only the second query's
        /// validation is returned with the data.
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                IResult<ICollection<int>> rsUsers = _opService.AccessRightsOperations.UserIds();
                IResult<ICollection<ReadUserAccessRights>> rs = _opService.AccessRightsOperations.GetAccessRights(rsUsers.Data.ToArray(), PayslipsAccessRights);

                IEnumerable<UserAccessRightsWrapper> userAccessRights = WrapperFactory.WrapObjects(rs.Data, dto => new UserAccessRightsWrapper(dto, _opService, PayslipsAccessRights));

                return new DataServiceResult<IEnumerable<UserAccessRightsWrapper>>(rs.Validation, userAccessRights);
            };
        }

        /// <summary>
        /// Only a Completed callback touches AllItems. A null result gives an empty grid, and any
        /// other state leaves the current rows in place.
        /// </summary>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                if (r.State == AsyncProcessorState.Completed)
                {
                    AllItems = r.Result != null ? new ObservableCollection<UserAccessRightsWrapper>(r.Result.Data) : new ObservableCollection<UserAccessRightsWrapper>();
                }
            };
        }
        public ICommand AddUserCommand
        {
            get;
            private set;
        }

        public ICommand DeleteUserCommand
        {
            get;
            private set;
        }

        protected override string StringResourceId
        {
            get { return ResourceHelper.GetString("GrantAccessResourceId"); }
        }

        /// <summary>
        /// The two resource strings are read again on every get and written into the same header
        /// object each time.
        /// </summary>
        public override object ExtraHeaderInfo
        {
            get
            {
                _headerInfo.Heading = ResourceHelper.GetString("AccessRightsDescription1");
                _headerInfo.SubText = ResourceHelper.GetString("AccessRightsDescription2");

                return _headerInfo;
            }

        }

        /// <summary>
        /// savevalidation turns false if any of the three service steps fails. Each step runs even
        /// when an earlier one has failed, so one save can show several error dialogs.
        /// IsCancellable stays false until the finally block.
        /// </summary>
        protected override async void OnSave()
        {
            IsBusy = true;
            IsCancellable = false;

            bool savevalidation = true;

            try
            {
                // Each row's local Save runs first, then all users' activate and deactivate lists
                // go in a single SetAccessRights call. If that call fails the error is shown and
                // the view stays open.
                AllItems.ToList().ForEach(i => i.Save());

                // Sends one entry per grid row; SetUsersForSave shows how each entry is built.
                IResult accessRightsSaved = _opService.AccessRightsOperations.SetAccessRights(CommandOperation.None, SetUsersForSave().ToArray());

                if (accessRightsSaved.Validation.Succeeded)
                {
                    // The base save runs only when the rights write succeeds.
                    base.OnSave();
                }
                else
                {
                    savevalidation = false;

                    DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("UnexpectedErrorCaption"), string.Join("\r\n", accessRightsSaved.Validation.Select(e => e.Description)),
                         MessageBoxButton.OK));
                }

                if (ServiceUsers != null)
                {
                    if (ServiceUsers.Any(e => e.UserStatus == ESSUserStatus.New))
                    {
                        // Add the new user
                        IResult<List<string>> cakeUsersNotAdded = _opService.CakeServiceOperations.AddCakeUsers(ServiceUsers
                                                                                                                .Where(e => e.UserStatus == ESSUserStatus.New)
                                                                                                                .Select(e => e.EmailAddress).ToList());

                        // An add counts as failed only when validation fails and a non-empty list
                        // of e-mails comes back. A failure with null or empty data shows no dialog
                        // and does not keep the view open.
                        if (!cakeUsersNotAdded.Validation.Succeeded && cakeUsersNotAdded.Data != null && cakeUsersNotAdded.Data.Any())
                        {
                            savevalidation = false;
                            // The failed e-mails are joined one per line into the resource
                            // message.
                            string failedusers = string.Join("\r\n", cakeUsersNotAdded.Data.Select(e => e));

                            DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("UnexpectedErrorCaption"), string.Format(ResourceHelper.GetString("Cake.ManageUsers.CantAdd"), failedusers),
                                 MessageBoxButton.OK));
                        }
                    }
                }

                // Only rows that were Existing when deleted sit in this queue, so new unsaved rows
                // are never sent for deletion.
                if (UsersToDelete != null && UsersToDelete.Any())
                {
                    // Delete users 
                    IResult<List<string>> cakeUsersNotDeleted = _opService.CakeServiceOperations.DeleteCakeUsers(UsersToDelete.Select(e => e.EmailAddress).ToList());

                    if (!cakeUsersNotDeleted.Validation.Succeeded && cakeUsersNotDeleted.Data != null && cakeUsersNotDeleted.Data.Any())
                    {
                        savevalidation = false;
                        string failedusers = string.Join("\r\n", cakeUsersNotDeleted.Data.Select(e => e));

                        DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("UnexpectedErrorCaption"), string.Format(ResourceHelper.GetString("Cake.ManageUsers.CantDelete"), failedusers),
                             MessageBoxButton.OK));

                    }
                }
            }
            catch (Exception)
            {
                // Rethrows after the finally block has restored IsBusy and IsCancellable.
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // Close the view
            if (savevalidation)
            {
                // A close is requested only when all three steps succeeded.
                RequestCloseAction(r =>
                {
                    return;
                });
            }
            else
            {
                // On any failure the view stays open. The service users are read again from the
                // service and the delete queue is emptied, while the grid rows in AllItems are
                // kept as they are.
                IsBusy = true;

                // Undo the layout of the users
                UnHookWrappers();

                UsersToDelete?.Clear();

                // Get a new list of users from the db
                await GetCurrentUser();
                GetServiceAccessRights();

                // Add new Hooks
                HookWrappers();

                IsBusy = false;
            }
        }

        public override bool ShowFilters
        {
            get { return false; }
        }

        /// <summary>
        /// Holds the signed-in user's e-mail and is compared, ignoring case, with each row's
        /// address to set CanDelete.
        /// </summary>
        private string CurrentUser { get; set; }

        public bool AnyUsersSelected
        {
            get { return _anyUsersSelected; }

            set
            {
                Set(() => AnyUsersSelected, ref _anyUsersSelected, value);
            }
        }

        public bool NoServiceAccess
        {
            get { return _noServiceAccess; }

            set
            {
                Set(() => NoServiceAccess, ref _noServiceAccess, value);
            }
        }

        public string NoServiceAccessText
        {
            get { return _noServiceAccessText; }

            set
            {
                Set(() => NoServiceAccessText, ref _noServiceAccessText, value);
            }
        }

        public ObservableCollection<OnlineServicesAccessRightsWrapper> ServiceUsers
        {
            get { return _serviceUsers; }

            set
            {
                Set(() => ServiceUsers, ref _serviceUsers, value);
            }
        }

        /// <summary>
        /// Holds existing service users whose removal waits for OnSave. DeleteUser adds each e-mail
        /// at most once, comparing addresses exactly.
        /// </summary>
        private List<OnlineServicesAccessRightsWrapper> UsersToDelete { get; set; }

        /// <summary>
        /// Any property change on any grid row only re-raises ExtraFooterInfo.
        /// </summary>
        protected override void ItemPropertyChanged(UserAccessRightsWrapper item, string propertyName)
        {
            RaisePropertyChanged(() => ExtraFooterInfo);
        }

        public override string NoContentMessage
        {
            get
            {
                return ResourceHelper.GetString("GrantAccessNoContent");
            }
        }

        /// <summary>
        /// Builds one entry per row in AllItems, in order. Every right in every group of a row
        /// lands in exactly one of the two arrays. For example, rights 5 selected and 7 cleared
        /// give Activate [5] and Deactivate [7].
        /// </summary>
        private IEnumerable<ApplyAccessRights> SetUsersForSave()
        {
            // Access rights are for the user rather than each employee therefore try and keep to one quure for all employees

            ObservableCollection<ApplyAccessRights> users = new ObservableCollection<ApplyAccessRights>();

            foreach (UserAccessRightsWrapper user in AllItems)
            {
                ApplyAccessRights savesettings =
                    new ApplyAccessRights()
                    {
                        UserId = user.UserId,
                        Activate = user.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => s.IsSelected).Select(s => s.Id).ToArray(),
                        Deactivate = user.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => !s.IsSelected).Select(s => s.Id).ToArray()
                    };

                users.Add(savesettings);
            }

            return users;
        }

        // Add a new user and hook up events
        private void AddUser()
        {
            // The new row starts with an empty e-mail and New status, and reaches the service only
            // through AddCakeUsers on save.
            OnlineServicesAccessRightsDTO dto = new OnlineServicesAccessRightsDTO() { UserStatus = ESSUserStatus.New, EmailAddress = string.Empty };

            // Handlers are detached before the add and attached again after it, so every row, the
            // new one included, holds exactly one subscription.
            UnHookWrappers();

            // When no fetch has succeeded, ServiceUsers is null and nothing is added.
            ServiceUsers?.Add(new OnlineServicesAccessRightsWrapper(dto));
            HookWrappers();
            RaisePropertyChanged(() => IsValid);
        }

        /// <summary>
        /// The selection is captured before the confirmation dialog opens, so the rows acted on are
        /// the ones selected when delete was pressed.
        /// </summary>
        private void DeleteUser()
        {
            //Get the users to delete and add them to a list to be removed on saving
            List<OnlineServicesAccessRightsWrapper> selectedUsers = ServiceUsers?.Where(e => e.IsSelected).ToList();

            // The confirmation message lists the selected addresses separated by carriage returns.
            string useremail = string.Join("\r", selectedUsers.Select(e => e.EmailAddress));

            string message = string.Format(ResourceHelper.GetString("CakeAccessRemove"), useremail);

            DialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("UnexpectedErrorCaption"), message, ma =>
            {
                // Choosing No leaves the rows, their statuses and the queue unchanged.
                if (ma.Result == MessageResultEnum.Yes)
                {
                    //Only existing users are deleted on saving, new users are ignored
                    UsersToDelete.AddRange(selectedUsers.Where(e => e.UserStatus == ESSUserStatus.Existing && !UsersToDelete.Any(x => x.EmailAddress == e.EmailAddress)));

                    foreach (OnlineServicesAccessRightsWrapper user in selectedUsers)
                    {
                        // Every selected row is marked Removed, new ones included, so the loop
                        // below removes them all from the list.
                        user.UserStatus = ESSUserStatus.Removed;
                    }

                    //Remove the deletede users from the collection on the UI
                    for (int i = ServiceUsers.Count - 1; i >= 0; i--)
                    {
                        if (ServiceUsers[i].UserStatus == ESSUserStatus.Removed)
                        {
                            // The loop walks backwards so RemoveAt does not shift rows it has not
                            // yet checked. For example, with rows [a, b, c] where a and b are
                            // Removed: index 2 keeps c, index 1 removes b, and index 0 removes a.
                            ServiceUsers.RemoveAt(i);
                        }
                    }

                    // Recomputed from the rows that remain, which switches the delete command off
                    // again once the removed selected rows are gone.
                    AnyUsersSelected = ServiceUsers.Any(x => x.IsSelected);
                    RaisePropertyChanged(() => IsValid);
                }
            }, MessageBoxButton.YesNo));
        }

        /// <summary>
        /// Subscribes each current row once; a second call without UnHookWrappers would add a
        /// second subscription to each row.
        /// </summary>
        private void HookWrappers()
        {
            if (ServiceUsers == null)
            {
                return;
            }

            foreach (OnlineServicesAccessRightsWrapper item in ServiceUsers)
            {
                item.PropertyChanged += wrapper_PropertyChanged;
            }

        }

        private void UnHookWrappers()
        {
            if (ServiceUsers == null)
            {
                return;
            }

            foreach (OnlineServicesAccessRightsWrapper item in ServiceUsers)
            {
                item.PropertyChanged -= wrapper_PropertyChanged;
            }
        }

        /// <summary>
        /// An e-mail change rebuilds the address list and runs EmailHelper's duplicate check across
        /// all rows before IsValid is raised. An IsSelected change refreshes the flag that gates
        /// the delete command.
        /// </summary>
        private void wrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EmailAddress")
            {
                List<string> emails = EmailHelper.BuildEmailList(ServiceUsers);
                EmailHelper.FindDuplicateEmailAddresses(emails, ServiceUsers);
                RaisePropertyChanged(() => IsValid);
            }

            if (e.PropertyName == "IsValid")
            {
                RaisePropertyChanged(() => IsValid);
            }

            if (e.PropertyName == "IsSelected")
            {
                AnyUsersSelected = ServiceUsers.Any(x => x.IsSelected);
            }
        }

        public override bool IsValid
        {
            get
            {
                // Once initialised with a grid and at least one service user, validity depends
                // only on the service user rows, not on the grid rows. An empty or null list falls
                // back to the base rule.
                if (IsInitialised && AllItems != null && ServiceUsers != null && ServiceUsers.Any())
                {
                    return ServiceUsers.All(emp => emp.IsValid);
                }

                return base.IsValid;
            }

            // The setter ignores assigned values, so IsValid is always computed.
            set
            {
            }
        }
    }
}
