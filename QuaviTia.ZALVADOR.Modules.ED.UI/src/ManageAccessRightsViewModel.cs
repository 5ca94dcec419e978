using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.View;
using System.Windows;
using System.Collections.ObjectModel;
using ExportDocuments.AppServices.Interfaces;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using SDK.API.Interfaces.Enumerations;
using Append = ED.UI.Helpers.StringCountAppender;

namespace ED.UI
{
    /// <summary>
    /// Manage access rights view model
    /// </summary>
    /// <seealso cref="ED.UI.GridViewModel{EmployeesGrantAccessCollection, UserAccessRightsWrapper, ReadUserAccessRights, NofiltersEnum}" />
    public class ManageAccessRightsViewModel : GridViewModel<EmployeesGrantAccessCollection, UserAccessRightsWrapper, ReadUserAccessRights, NofiltersEnum>
    {
        #region Members

        private readonly IExportDocumentsAppService _opService;
        private GridFooterInfo _footerInfo;
        private GridExtraHeaderInfo _headerInfo;
        /// <summary>
        /// The set of rights this screen reads and writes. The same array is passed to the load
        /// call and to every wrapper, so a right added here is both fetched and shown.
        /// </summary>
        public AccessRights[] PayslipsAccessRights = { AccessRights.PaySlipsViewed, AccessRights.PaySlipsEdited, AccessRights.PaySlipsDelete, AccessRights.ExportDocumentsView };
        private int _helpId = 10601;
        #endregion

        #region "Ctor"

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageAccessRightsViewModel"></see> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="opService">The op service.</param>
        /// <param name="ds">The ds.</param>
        public ManageAccessRightsViewModel(INavigationService ns, IExportDocumentsAppService opService, IDialogService ds)
            : base(ns, ds, false)
        {
            _opService = opService;
            _footerInfo = new GridFooterInfo();
            _headerInfo = new GridExtraHeaderInfo();
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Initialises the specified view.
        /// </summary>
        /// <param name="view">The view.</param>
        public override void Initialise(IView view)
        {
            // Only users holding the employee permission right may open this screen; the check
            // runs before base initialisation, so no grid data is loaded for a user who is turned
            // away.
            var hasAccessRight = _opService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.EmployeePermission);
            if (!hasAccessRight.Data)
            {
                DialogService.ShowMessage(Common.UI.Helpers.VisualTreeHelpers.GetParentView(View), new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("NoPermissionAccessRights"), MessageBoxButton.OK));
                // The screen is closed straight after the message, and the return below keeps
                // base.Initialise from running on a view that is already being closed.
                RequestCloseAction.Invoke(r => { });
                return;
            }

            base.Initialise(view);
        }

        /// <summary>
        /// Initialises the data load function.
        /// </summary>
        /// <returns>
        /// Return the load function.
        /// </returns>
        protected override Func<Common.UI.Helpers.DataServiceResult<System.Collections.Generic.IEnumerable<UserAccessRightsWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                var userNames = this._opService.AccessRightsOperations.UserIds();
                // The user list is fetched first and fed to the rights lookup, so a user missing
                // from that list never appears in the grid.
                var result = this._opService.AccessRightsOperations.GetAccessRights(userNames.Data.ToArray(), PayslipsAccessRights);
                var data = Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects(result.Data, dto => new UserAccessRightsWrapper(dto, _opService, PayslipsAccessRights));
                return new Common.UI.Helpers.DataServiceResult<System.Collections.Generic.IEnumerable<UserAccessRightsWrapper>>(result.Validation, data);
            };
        }

        /// <summary>
        /// Initialises the data loaded action.
        /// </summary>
        /// <returns>
        /// Initialise Data load action.
        /// </returns>
        protected override Action<Common.UI.Helpers.CallbackArgs<Common.UI.Helpers.DataServiceResult<System.Collections.Generic.IEnumerable<UserAccessRightsWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                if (r.State == Common.UI.Helpers.AsyncProcessorState.Completed)
                {
                    // A completed load with no result still gets an empty collection rather than
                    // null, so the counts and footer can enumerate AllItems and FilteredItems.
                    this.AllItems = r.Result != null
                                            ? new ObservableCollection<UserAccessRightsWrapper>(r.Result.Data)
                                            : new ObservableCollection<UserAccessRightsWrapper>();
                }
            };
        }

        #endregion
        #region "Properties"

        protected override string StringResourceId => ResourceHelper.GetString("GrantAccessResourceId");

        /// <summary>
        /// Gets or sets the help information.
        /// </summary>
        /// <value>
        /// The help information.
        /// </value>
        public int HelpId
        {
            get { return _helpId; }
            set { Set(() => HelpId, ref _helpId, value); }
        }

        /// <summary>
        /// Gets the users with all access.
        /// </summary>
        /// <value>
        /// The users with all access.
        /// </value>
        public int UsersWithFullAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled.HasValue && e.AllEnabled.Value);
        /// <summary>
        /// Gets the users with partial access.
        /// </summary>
        /// <value>
        /// The users with partial access.
        /// </value>
        public int UsersWithPartialAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled == null);
        /// <summary>
        /// Gets the users with no access.
        /// </summary>
        /// <value>
        /// The users with no access.
        /// </value>
        public int UsersWithNoAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled == null ? false : e.AllEnabled.Value == false);

        /// <summary>
        /// Gets the extra header information.
        /// </summary>
        /// <value>
        /// The extra header information.
        /// </value>
        public override Object ExtraHeaderInfo
        {
            get
            {
                this._headerInfo.Heading = ResourceHelper.GetString("AccessRightsDescription1");
                this._headerInfo.SubText = ResourceHelper.GetString("AccessRightsDescription2");
                return this._headerInfo;
            }
        }

        /// <summary>
        /// Gets the extra footer information.
        /// </summary>
        /// <value>
        /// The extra footer information.
        /// </value>
        public override object ExtraFooterInfo
        {
            get
            {
                // The count is passed to the appender to pick the resource wording, then passed
                // again as the format argument. With 1 the text may read "1 user" and with 3 "3
                // users".
                this._footerInfo.FirstLineHeading = string.Format(Append.AppendString("GrantAccessFullCount", this.UsersWithFullAccess), this.UsersWithFullAccess);
                this._footerInfo.SecondLineHeading = string.Format(Append.AppendString("GrantAccessPartialCount", this.UsersWithPartialAccess), this.UsersWithPartialAccess);
                this._footerInfo.ThirdLineHeading = string.Format(Append.AppendString("GrantAccessNoneCount", this.UsersWithNoAccess), this.UsersWithNoAccess);
                return this._footerInfo;
            }
        }

        /// <summary>
        /// Called when [save].
        /// </summary>
        protected override void OnSave()
        {
            this.IsBusy = true;
            this.IsCancellable = false;

            try
            {
                // Each wrapper commits its edits first, so the IsSelected values read by
                // SetUsersForSave reflect the latest changes.
                this.AllItems.ToList().ForEach((Action<UserAccessRightsWrapper>)(i => i.Save()));
                IResult saved = this._opService.AccessRightsOperations.SetAccessRights(CommandOperation.Update, this.SetUsersForSave().ToArray());
                // The screen closes only if every step above succeeds. A failed save shows its
                // error and an exception propagates; either way the busy state is cleared in
                // finally and the screen stays open.
                if (!saved.Validation.Succeeded)
                {
                    this.DialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("UnexpectedErrorCaption"), string.Join("\r\n", saved.Validation.Select(e => e.Description)), MessageBoxButton.OK));
                    return;
                }
                base.OnSave();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.IsBusy = false;
                this.IsCancellable = true;
            }

            this.RequestCloseAction.Invoke(r => { });
        }
        /// <summary>
        /// Gets a value indicating whether [show filters].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show filters]; otherwise, <c>false</c>.
        /// </value>
        public override bool ShowFilters
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Items the property changed.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ItemPropertyChanged(UserAccessRightsWrapper item, string propertyName)
        {
            // Any change to an item may shift the full, partial or none counts, so the footer text
            // is rebuilt on each change.
            RaisePropertyChanged(() => this.ExtraFooterInfo);
        }
        /// <summary>
        /// Gets the no content message.
        /// </summary>
        /// <value>
        /// The no content message.
        /// </value>
        public override string NoContentMessage => ResourceHelper.GetString("GrantAccessNoContent");

        #endregion

        /// <summary>
        /// Sets the users for save.
        /// </summary>
        /// <returns>The users list.</returns>
        private IEnumerable<ApplyAccessRights> SetUsersForSave()
        {
            var users = new ObservableCollection<ApplyAccessRights>();
            foreach (var employee in this.AllItems)
            {
                // Every shown right goes into exactly one list: selected ones are activated and
                // the rest deactivated. Each user's full state is sent on every save, even if
                // nothing changed.
                var applyAccess = new ApplyAccessRights()
                {
                    UserId = employee.UserId,
                    Activate = employee.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => s.IsSelected).Select(s => s.Id).ToArray(),
                    Deactivate = employee.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => s.IsSelected == false).Select(s => s.Id).ToArray(),
                };
                users.Add(applyAccess);
            }
            return users;
        }
    }
}
