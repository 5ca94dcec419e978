/*
 * Drives the access-rights grid: it loads user ids, fetches their access rights, wraps each result
 * and replaces AllItems once loading is Ready. The footer counts access-rights entries by their
 * AllEnabled state and is re-announced whenever any wrapper property changes. Saving first calls
 * Save on every wrapper, then builds one activate and deactivate request per user from the
 * selection flags. The window closes only after the service reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ExportDocuments.AppServices.Interfaces;
using ImportTimesheets.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;
using ImportTimesheets.UI.Helpers;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;


namespace ImportTimesheets.UI
{
    public class ManageAccessRightsViewModel : GridViewModel<
        EmployeesGrantAccessCollection,
        UserAccessRightsWrapper,
        ReadUserAccessRights,
        NofiltersEnum
        >
    {
        /// <summary>
        /// The rights fetched for every user, also handed to each wrapper so it works with the same
        /// set.
        /// </summary>
        public AccessRights[] RequestedAccessRights = { 
            AccessRights.Timesheets_Administrator,
            AccessRights.Timesheets_Employee
        };

        private readonly IExportDocumentsAppService _edService;
        /// <summary>
        /// Created once in the constructor and refilled on every read of ExtraFooterInfo.
        /// </summary>
        private GridFooterInfo _footerInfo;
        private GridExtraHeaderInfo _headerInfo;

        public ManageAccessRightsViewModel(INavigationService ns,
            IExportDocumentsAppService edService,
            IDialogService ds)
            : base(ns, ds, false)
        {
            _edService = edService;
            _footerInfo = new GridFooterInfo();
            _headerInfo = new GridExtraHeaderInfo();
        }

        /// <summary>
        /// Two service calls run in order: user ids first, then rights for those ids. The returned
        /// result carries the rights call's validation, so a failure there reaches the loaded
        /// action with whatever data came back.
        /// </summary>
        protected override Func<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                var users = _edService.AccessRightsOperations.UserIds();
                var dto = _edService.AccessRightsOperations.GetAccessRights(users.Data.ToArray(),
                    RequestedAccessRights);

                var w = WrapperFactory.WrapObjects<UserAccessRightsWrapper, ReadUserAccessRights>(
                    dto.Data,
                    dto1 =>
                    {
                        return new UserAccessRightsWrapper(dto1, _edService, RequestedAccessRights);
                    }
                    );

                return new DataServiceResult<IEnumerable<UserAccessRightsWrapper>>(dto.Validation, w);
            };
        }

        /// <summary>
        /// Only the Ready state touches AllItems, and other states leave the current rows in place.
        /// A null Result yields an empty list rather than leaving stale rows.
        /// </summary>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
                {
                    if (r.State == AsyncProcessorState.Ready)
                    {
                        AllItems = r.Result != null
                            ? new ObservableCollection<UserAccessRightsWrapper>(r.Result.Data)
                            : new ObservableCollection<UserAccessRightsWrapper>();
                    }
                };

        }

        protected override string StringResourceId
        {
            get
            {
                return ResourceHelper.GetString("GrantAccessResourceId");
            }
        }


        /// <summary>
        /// Counts access-rights entries, not users, across the filtered rows. For example, one user
        /// with two entries, one fully enabled and one mixed, gives full 1, partial 1, none 0.
        /// </summary>
        public int UsersWithFullAccess
        {
            get
            {
                return FilteredItems.SelectMany(a=>a.UserAccessRights).Count(e => e.AllEnabled.HasValue && e.AllEnabled == true);
            }
        }

        public int UsersWithPartialAccess
        {
            get
            {
                // A null AllEnabled is the mixed case. Together with the true and false checks
                // beside it, every entry lands in exactly one of the three counts.
                return FilteredItems.SelectMany(a=>a.UserAccessRights).Count(e => e.AllEnabled == null);
            }
        }

        public int UsersWithNoAccess
        {
            get
            {
                return FilteredItems.SelectMany(a=>a.UserAccessRights).Count(e => e.AllEnabled.HasValue && e.AllEnabled == false);
            }
        }

        /// <summary>
        /// Re-reads both resource strings on each get and returns the same shared instance.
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
        /// Each get recomputes all three counts. StringCountAppender receives the resource key and
        /// the count and returns a format string, which string.Format then fills with that count.
        /// </summary>
        public override object ExtraFooterInfo
        {
            get
            {
                _footerInfo.FirstLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessFullCount", UsersWithFullAccess), UsersWithFullAccess);
                _footerInfo.SecondLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessPartialCount", UsersWithPartialAccess), UsersWithPartialAccess);
                _footerInfo.ThirdLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessNoneCount", UsersWithNoAccess), UsersWithNoAccess);
                return _footerInfo;
            }
        }

        /// <summary>
        /// Each wrapper saves its own state before the combined activate and deactivate lists are
        /// sent, and the window closes only if nothing threw and the service took the lists;
        /// otherwise its messages are shown.
        /// </summary>
        protected override void OnSave()
        {
            // Blocks the view and disables cancelling while wrappers save and the service call
            // runs. The finally block restores both flags on every path.
            IsBusy = true;
            IsCancellable = false;

            try
            {
                // Wrappers save before SetUsersForSave reads them, so the request reflects their
                // saved selection state.
                AllItems.ToList().ForEach(i => i.Save());
                IResult saved = _edService.AccessRightsOperations.SetAccessRights(SDK.API.Interfaces.CommandOperation.Default,
                    SetUsersForSave().ToArray());
                // On failure, the validation descriptions are joined one per line into an error
                // dialog. The early return skips the close request, leaving the window open for
                // correction.
                if (!saved.Validation.Succeeded)
                {
                    DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("UnexpectedErrorTitle"), string.Join(Environment.NewLine, saved.Validation.Select(e => e.Description)), System.Windows.MessageBoxButton.OK));
                    return;
                }
                base.OnSave();
            }
            catch (Exception)
            {
                // Restores the flags before rethrowing; finally then sets the same values again.
                IsBusy = false;
                IsCancellable = true;
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // Reached only when no exception occurred and the service validation succeeded.
            RequestCloseAction(r => { });


        }

        public override bool ShowFilters
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Any property change on any row re-raises ExtraFooterInfo, so the footer counts are
        /// recomputed on the next binding read.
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
        /// Builds one request per row in AllItems, including rows hidden by filtering. Because
        /// IsSelected is a plain bool, each right id goes to exactly one list. For example, A
        /// selected and B cleared gives Activate [A] and Deactivate [B].
        /// </summary>
        private IEnumerable<ApplyAccessRights> SetUsersForSave()
        {
            ObservableCollection<ApplyAccessRights> users = new ObservableCollection<ApplyAccessRights>();
            foreach (var u in AllItems)
            {
                ApplyAccessRights rights = new ApplyAccessRights()
                {
                    UserId = u.UserId,
                    Activate = u.UserAccessRights
                        .SelectMany(a=>a.AccessRights).Where(s => s.IsSelected == true)
                        .Select(s => s.Id).ToArray(),
                    Deactivate = u.UserAccessRights
                        .SelectMany(a=>a.AccessRights).Where(s => s.IsSelected == false)
                        .Select(s => s.Id).ToArray()
                };
                users.Add(rights);
            }
            return users;
        }
    }
}
