/*
 * Shows every user id known to the access-rights service with that user's pensions rights, and
 * saves edits to them. The load function reads the ids, then reads the rights of all those ids for
 * the pensions rights in one call and wraps each result for the grid. The loaded action copies the
 * wrappers into AllItems. Footer counts come from FilteredItems and are recomputed on each read.
 * Saving calls Save on every wrapper, sends each user's selected and unselected rights to the
 * service, and closes the screen only when the service accepts them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AE.HillValley.Helpers;
using Autoenrolment.AppServices.Interfaces;
using UK.Payroll.Common.Theme;
using Common.UI.ViewModel;
using Common.UI.Helpers;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Druid.MVVM.WPF.Wrappers;
using AECommon.Wrappers;
using AE.HillValley.Filters;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// Shows the list of registered Mod Admin users and allows changing their permissions.
    /// </summary>
    public class GrantAccessViewModel : HillValleyGridViewModel<EmployeesGrantAccessCollection, 
        UserAccessRightsWrapper, ReadUserAccessRights, NofiltersEnum>
    {
        #region Declaration

        /// <summary>
        /// Source of both the user-id and access-rights operations, used for loading and saving.
        /// </summary>
        private readonly IAppServiceAE _aeService;
        /// <summary>
        /// Created once and reused, so each footer read rewrites the same object's three headings.
        /// </summary>
        private GridFooterInfo _footerInfo;
        /// <summary>
        /// The same array is passed to the rights read and to every wrapper, so the rights fetched
        /// and the rights shown per user always match.
        /// </summary>
        public AccessRights[] PensionsAccessRights;

        #endregion

        #region Ctor

        /// <summary>
        /// The rights shown per user are those of the pensions module's screens.
        /// </summary>
        public GrantAccessViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService ds)
            : base(ns, ds, false)
        {
            _aeService = aeService;
            _footerInfo = new GridFooterInfo();
            PensionsAccessRights = new[]
            {
                AccessRights.LaunchPensionCentre,
                AccessRights.ImportPensionUpdates,
                AccessRights.PensionAssessment,
                AccessRights.SendPensionData,
                AccessRights.SendPensionPayments,
                AccessRights.SendPensionCorrespondence,
                AccessRights.PensionsModuleSettings
            };
        }
        #endregion

        #region Load Data

        protected override Func<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                // The ids come first because the rights read needs them as its user list.
                var userIds = _aeService.AccessRightsOperations.UserIds();
                var readUserAccessRights = _aeService.AccessRightsOperations.GetAccessRights(userIds.Data.ToArray(), 
                    PensionsAccessRights);

                IEnumerable<UserAccessRightsWrapper> wrap = readUserAccessRights.Data
                    .WrapObjects(dto => new UserAccessRightsWrapper(dto, _aeService, PensionsAccessRights));

                // The rights read's validation is passed on together with the wrapped rows.
                var result = new DataServiceResult<IEnumerable<UserAccessRightsWrapper>>(readUserAccessRights.Validation, wrap);
                return result;
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<UserAccessRightsWrapper>>>> InitialiseDataLoadedAction()
        {
            return result =>
            {
                if (result.State == AsyncProcessorState.Successful)
                {
                    // AllItems is replaced only on a successful load, and a null Result gives an
                    // empty grid; any other state leaves the previous items in place.
                    AllItems = result.Result != null ? new ObservableCollection<UserAccessRightsWrapper>(result.Result.Data) : new ObservableCollection<UserAccessRightsWrapper>();
                }

            };
        }

        #endregion

        #region Public Properties

        protected override string StringResourceId => TaskEnum.GrantAccess.ToString();

        /// <summary>
        /// These three counts are taken over every UserAccessRights entry of each filtered user,
        /// not once per user. AllEnabled true counts as full, null counts as partial, and false
        /// counts as none. For example, a user with two entries, one true and one null, adds one to
        /// the full count and one to the partial count.
        /// </summary>
        public int UsersWithFullAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled.HasValue && e.AllEnabled.GetValueOrDefault());

        public int UsersWithPartialAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled.HasValue == false);

        public int UsersWithNoAccess => FilteredItems.SelectMany(a => a.UserAccessRights).Count(e => e.AllEnabled.HasValue && e.AllEnabled == false);

        public override object ExtraFooterInfo
        {
            get
            {
                // Each heading formats its count into the string returned for its resource key and
                // that count. Because this runs on every get, raising a change for ExtraFooterInfo
                // is enough to refresh all three lines.
                _footerInfo.FirstLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessFullCount", UsersWithFullAccess), UsersWithFullAccess);
                _footerInfo.SecondLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessPartialCount", UsersWithPartialAccess), UsersWithPartialAccess);
                _footerInfo.ThirdLineHeading = string.Format(StringCountAppender.AppendString("GrantAccessNoneCount", UsersWithNoAccess), UsersWithNoAccess);
                return _footerInfo;
            }
        }
        #endregion

        #region Save
        protected override void OnSave()
        {
            // The screen is busy and cannot be cancelled while saving; the finally block restores
            // both flags whether the save succeeds, is refused or throws.
            IsBusy = true;
            IsCancellable = false;
            try
            {
                // Every wrapper's Save runs before the payload is built from the wrappers'
                // selections.
                AllItems.ToList().ForEach(i => i.Save());
                IResult saved = _aeService.AccessRightsOperations.SetAccessRights(CommandOperation.Execute,SetUsersForSave().ToArray());
                if (!saved.Validation.Succeeded)
                {
                    // A refused save shows the service's messages and the screen stays open.
                    DialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("UnexpectedErrorTitle"), string.Join(Environment.NewLine, saved.Validation.Select(e => e.Description)), System.Windows.MessageBoxButton.OK));
                    return;
                }
                // The base save step runs only once the service has accepted the rights.
                base.OnSave();
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged after the finally block resets the flags, so
                // the close request below is not reached.
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // Reached only when the save did not throw and was not refused; the screen then closes.
            RequestCloseAction(r => { });
        }

        #endregion

        #region Overrides

        public override bool ShowFilters => false;

        protected override void ItemPropertyChanged(UserAccessRightsWrapper item, string propertyName)
        {
            // Any property change on a row refreshes the footer, so the full, partial and none
            // counts follow each tick.
            RaisePropertyChanged(() => ExtraFooterInfo);
        }

        public override string NoContentMessage => ResourceHelper.GetString("GrantAccessNoContent");

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Builds one request per user in AllItems, including rows hidden by filtering. Each right
        /// across all of a user's entries goes into Activate when selected and into Deactivate
        /// otherwise, so the whole state is sent rather than only the changes. For example, with
        /// rights A, B and C and only A ticked, Activate is [A] and Deactivate is [B, C].
        /// </summary>
        private IEnumerable<ApplyAccessRights> SetUsersForSave()
        {
            ObservableCollection<ApplyAccessRights> users = new ObservableCollection<ApplyAccessRights>();
            foreach (UserAccessRightsWrapper user in AllItems)
            {
                ApplyAccessRights userRights = new ApplyAccessRights()
                {
                    UserId = user.UserId,
                    Activate = user.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => s.IsSelected)
                        .Select(s=> s.Id).ToArray(),
                    Deactivate = user.UserAccessRights.SelectMany(a => a.AccessRights).Where(s => !s.IsSelected)
                        .Select(s => s.Id).ToArray()
                };
                users.Add(userRights);
            }

            return users;
        }
        #endregion
    } 

}
