/*
 * A Prism view model for a screen that edits users' export-document access rights and the list of
 * HR users. On navigation it confirms the current user may set access rights, then loads the
 * current user's email, everyone's access rights and the HR users, in that order. Local edits only
 * change wrapper state: creating adds a pending user, and deleting marks or drops rows. Save sends
 * access-right changes, then creations, then deletions, and either returns to SettingsView or
 * reloads. Commands are re-evaluated from the wrappers' PropertyChanged events, and IsBusy blocks
 * them while calls run.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
	/// <summary>
	/// Navigation-aware, so Prism calls OnNavigatedTo each time the view is shown; all loading
	/// starts there rather than in the constructor.
	/// </summary>
	public class ManageAccessRightsViewModel : CommonViewModel, INavigationAware
	{
		#region Fields

		private readonly SageDialogService _dialogService;
		private readonly IConfirmationDialog _confirmationDialog;
		private readonly INotificationDialog _notificationDialog;
		private ISolviVanHelper _solviVanHelper;
		private bool _isBusy;
		/// <summary>
		/// Used to set CanDelete to false on the HR user row whose address matches, compared
		/// case-insensitively.
		/// </summary>
		internal string _currentUserEmailAddress;
		/// <summary>
		/// Rebuilt from HRUsers after every load and after every EmailAddress edit.
		/// </summary>
		private List<string> _emailAddresses;
		private System.Collections.ObjectModel.ObservableCollection<UserAccessRightsWrapper> _userAccessRights;
		private System.Collections.ObjectModel.ObservableCollection<HRUserWrapper> _hrUsers;
		private bool _noServiceAccess;
		private string _noServiceAccessText;

		#endregion


		#region Constructors
		/// <summary>
		/// Keeps the dialogs, helper and API, then builds the commands; no data is loaded until
		/// navigation.
		/// </summary>
		public ManageAccessRightsViewModel(SageDialogService dialogService,
			IConfirmationDialog confirmationDialog,
			INotificationDialog notificationDialog,
			ISolviVanHelper solviVanHelper,
			API.IPayrollApi api) : base()
		{
			_dialogService = dialogService;
			_confirmationDialog = confirmationDialog;
			_notificationDialog = notificationDialog;
			_solviVanHelper = solviVanHelper;

			Api = api;

			Initialize();
		}

		#endregion

		#region Methods
		/// <summary>
		/// The commands are created once, so the casts to DelegateCommand and
		/// DelegateCommand&lt;Window&gt; elsewhere depend on these exact types.
		/// </summary>
		private void Initialize()
		{
			IsBusy = false;
			NoServiceAccess = false;
			CreateUserCommand = new DelegateCommand(OnCreateUser, CanCreateUser);
			DeleteUserCommand = new DelegateCommand(OnDeleteUser, CanDeleteUser);
			SaveCommand = new DelegateCommand<Window>(OnSave, CanSave);
			CancelCommand = new DelegateCommand<Window>(OnCancel, CanCancel);
		}

		/// <summary>
		/// CanCreateUser, CanDeleteUser, CanSave and CanCancel all return false while this is true.
		/// </summary>
		public bool IsBusy
		{
			get { return _isBusy; }
			set { _ = SetProperty(ref _isBusy, value); }
		}

		/// <summary>
		/// Taken from the first navigation parameter. It is passed back as "ModuleParameters" when
		/// returning to SettingsView and supplies the AuthenticationToken for the HR user calls, so
		/// GetHRUsers and OnSave need OnNavigatedTo to have set it first.
		/// </summary>
		internal IExportDocumentsAuthenticatedUIParameters UIParameters { get; set; }

		internal NavigationContext NavigationContext { get; set; }

		/// <summary>
		/// Set only in the constructor; every server call goes through its
		/// IExportDocumentsController.
		/// </summary>
		internal API.IPayrollApi Api { get;  }
		#endregion
		
		#region Commands

		public System.Windows.Input.ICommand CreateUserCommand { get; set; }

		public System.Windows.Input.ICommand DeleteUserCommand { get; set; }

		public System.Windows.Input.ICommand SaveCommand { get; set; }

		public System.Windows.Input.ICommand CancelCommand { get; set; }
		#endregion

		public System.Collections.ObjectModel.ObservableCollection<UserAccessRightsWrapper> UserAccessRights
		{
			get => _userAccessRights;
			set
			{
				// Unhooks the old collection and its items, so a replaced list no longer
				// re-evaluates Save or NoContentToShow.
				if ((_userAccessRights != value) && (_userAccessRights != null))
				{
					_userAccessRights.CollectionChanged -= UserAccessRights_CollectionChanged;
					foreach (UserAccessRightsWrapper userAccessRight in _userAccessRights)
					{
						userAccessRight.PropertyChanged -= UserAccessRights_PropertyChanged;
					}
				}
				
				// SetProperty returns true only when the reference changes, and only then is
				// NoContentToShow re-announced.
				if (SetProperty(ref _userAccessRights, value))
				{
					RaisePropertyChanged(nameof(NoContentToShow));
				}

				// Hooks the collection for count changes and each current item for
				// AccessRightParents changes.
				if (_userAccessRights != null)
				{
					_userAccessRights.CollectionChanged += UserAccessRights_CollectionChanged;
					foreach (UserAccessRightsWrapper userAccessRight in _userAccessRights)
					{
						userAccessRight.PropertyChanged += UserAccessRights_PropertyChanged;
					}
				}
			}
		}

		/// <summary>
		/// Keeps NoContentToShow current as items are added or removed without replacing the
		/// collection.
		/// </summary>
		private void UserAccessRights_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			RaisePropertyChanged(nameof(NoContentToShow));
		}

		public System.Collections.ObjectModel.ObservableCollection<HRUserWrapper> HRUsers 
		{ 
			get { return _hrUsers; } 
			set 
			{ 
				// Detaches the handler from the old users before swapping lists, so rows that are
				// no longer shown stop driving the commands.
				if ((_hrUsers !=  value)
					&& 
					(_hrUsers != null))
				{
					foreach (HRUserWrapper hrUser in _hrUsers)
					{
						hrUser.PropertyChanged -= HRUser_PropertyChanged;
					}
				}
				
				SetProperty(ref _hrUsers, value);

				// Only users present at assignment are hooked here, so OnCreateUser hooks its new
				// row itself.
				foreach (HRUserWrapper hrUser in _hrUsers)
				{
					hrUser.PropertyChanged += HRUser_PropertyChanged;
				}
			} 
		}

		/// <summary>
		/// True for both a null and an empty list, so the placeholder text also shows before the
		/// first load completes.
		/// </summary>
		public bool NoContentToShow
		{
			get
			{
				return (UserAccessRights == null) || (UserAccessRights.Count == 0);
			}
		}

		public string NoContentText
		{
			get
			{
				return ResourceHelper.GetString("HR.GrantAccess.NoContent");
			}
		}

		public bool NoServiceAccess 
		{
			get { return _noServiceAccess; }
			set { SetProperty(ref _noServiceAccess, value); }
		}

		public string NoServiceAccessText
		{
			get { return _noServiceAccessText; }
			set { SetProperty(ref _noServiceAccessText, value); }
		}

		public string Title
		{
			get
			{
				return ResourceHelper.GetString("HR.GrantAccess.Title");
			}
		}

		/// <summary>
		/// Loading runs in a fixed order: access check, current email, access rights, then HR
		/// users. GetHRUsers uses _currentUserEmailAddress to set CanDelete, so the email must be
		/// read before it.
		/// </summary>
		public async void OnNavigatedTo(NavigationContext navigationContext)
		{
			NavigationContext = navigationContext;

			// Uses the value of whichever parameter comes first, whatever its key; a value of
			// another type leaves UIParameters unchanged.
			var parameterValue = navigationContext?.Parameters.FirstOrDefault().Value;
			if (parameterValue is IExportDocumentsAuthenticatedUIParameters uiParams)
			{
				UIParameters = uiParams;
			}

			IsBusy = true;

			try
			{
				await CheckCurrentUserAccess();

				var userInfo = await _solviVanHelper.GetCurrentUserInfoAsync();
				_currentUserEmailAddress = userInfo?.Email;
				
				await GetUserAccessRights();
				await GetHRUsers();

				((DelegateCommand<Window>)SaveCommand).RaiseCanExecuteChanged();
			}
			finally
			{
				// The finally block clears IsBusy even if a load throws.
				await SafeInvokeAsync(() => { IsBusy = false; });
			}

		}

		/// <summary>
		/// Always true, so Prism reuses this instance rather than creating a new view for each
		/// navigation.
		/// </summary>
		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			return true;
		}

		[ExcludeFromCodeCoverage]
		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		/// <summary>
		/// Asks only about the current user and only the set-access-rights type. A failed call or
		/// an empty result counts as no permission, shows a notice and requests navigation back to
		/// SettingsView.
		/// </summary>
		internal async Task CheckCurrentUserAccess()
		{
			var userTypeForCurrentUser = UserType.Self;
			List<short> payCodes = new List<short>();
			List<AccessRightsType> accessRightsTypes = new List<AccessRightsType>()
			{
				AccessRightsType.ExportDocumentsSetAccessRights,
			};

			var result1 = await Api.GetController<IExportDocumentsController>().GetUserAccessRightsAsync(userTypeForCurrentUser, payCodes, accessRightsTypes);
			if (!result1.Succeeded || !result1.Data.Any())
			{
				var title = ResourceHelper.GetString("EDModuleName");
				var mainText = ResourceHelper.GetString("HR.GrantAccess.NoPermissionAccessRights");
				var subText = string.Empty;
				_notificationDialog.ShowNotificationDialog(title, mainText, subText);
				ReturnToSettingsView();
			}
		}

		/// <summary>
		/// Returns UIParameters under "ModuleParameters"; without a NavigationContext nothing
		/// happens.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void ReturnToSettingsView()
		{
			NavigationParameters parameters = new NavigationParameters();
			parameters.Add("ModuleParameters", UIParameters);

			NavigationContext?.NavigationService.RequestNavigate("SettingsView", parameters);
		}

		/// <summary>
		/// Fetches rights for users (UserType.User) limited to the two setup types. On failure the
		/// list is set to empty rather than left null, so the placeholder text shows.
		/// </summary>
		internal async Task GetUserAccessRights()
		{
			var userTypeForCurrentUser = UserType.User;
			List<short> payCodes = new List<short>();
			List<AccessRightsType> accessRightsTypes = new List<AccessRightsType>()
			{
				AccessRightsType.ExportDocumentsSetupTemplateDescription,
				AccessRightsType.ExportDocumentsSetupAutomaticOptions,
			};

			var result1 = await Api.GetController<IExportDocumentsController>().GetUserAccessRightsAsync(userTypeForCurrentUser, payCodes, accessRightsTypes);
			if (result1.Succeeded)
				await SafeInvokeAsync(() => { UserAccessRights = new System.Collections.ObjectModel.ObservableCollection<UserAccessRightsWrapper>(result1.Data.Select(x => { return new UserAccessRightsWrapper(x); })); });
			else
				await SafeInvokeAsync(() => { UserAccessRights = new System.Collections.ObjectModel.ObservableCollection<UserAccessRightsWrapper>(); });
		}

		internal async Task GetHRUsers()
		{
			// Reset first, so a reload that succeeds hides any earlier no-access message.
			NoServiceAccess = false;

			var result1 = await Api.GetController<IExportDocumentsController>().GetHRUsersAsync(UIParameters.AuthenticationToken);
			if (result1.Succeeded)
			{
				await SafeInvokeAsync(() => { HRUsers = new System.Collections.ObjectModel.ObservableCollection<HRUserWrapper>(result1.Data.Select(x => { return new HRUserWrapper(x); })); });

				_emailAddresses = EmailHelper.BuildEmailList(HRUsers);
				EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, HRUsers);
			}
			else
			{
				await SafeInvokeAsync(() => { NoServiceAccess = true; });
				// Any message containing "Forbidden" (case-sensitive) selects the permissions
				// text; every other failure gets the generic no-access text.
				if (result1.Messages.Any(e => e.Contains("Forbidden")))
				{
					await SafeInvokeAsync(() => { NoServiceAccessText = ResourceHelper.GetString("HR.GrantAccess.NoServicePermissions"); });
				}
				else
				{
					await SafeInvokeAsync(() => { NoServiceAccessText = ResourceHelper.GetString("HR.GrantAccess.NoServiceAccess"); });
				}
			}

			// Runs after both outcomes. If a load fails, the previous list, if any, is kept and
			// its CanDelete flags are recomputed.
			if (HRUsers is not null)
			{
				await SafeInvokeAsync(() =>
				{
					foreach (var user in HRUsers)
					{
						user.CanDelete = (string.Compare(user.EmailAddress, _currentUserEmailAddress, StringComparison.OrdinalIgnoreCase) != 0);
					}
				});
			}
		}

		/// <summary>
		/// Only IsBusy is checked.
		/// </summary>
		internal bool CanCreateUser()
		{
			bool canExecute = true;

			if (IsBusy)
			{
				canExecute = false;
			}

			return canExecute;
		}

		/// <summary>
		/// Adds a local row only; nothing is sent until Save. The new row starts as
		/// PendingSagePaySignIn with an empty address, so CanSave counts it only once IsValid is
		/// true. If HRUsers is null, the row is discarded.
		/// </summary>
		internal void OnCreateUser()
		{
			var user = new HRUserWrapper(new HRUserDTO { Status = HRUserStatus.PendingSagePaySignIn, EmailAddress = string.Empty});
			user.CanDelete = true;
			user.PropertyChanged += HRUser_PropertyChanged;
			HRUsers?.Add(user);
		}

		/// <summary>
		/// Delete needs a loaded list with at least one selected row.
		/// </summary>
		internal bool CanDeleteUser()
		{
			bool canExecute = true;

			if (IsBusy)
			{
				canExecute = false;
			}
			else if (HRUsers is null)
			{
				canExecute = false;
			}
			else if(HRUsers.All(x => !x.IsSelected))
			{
				canExecute = false;
			}

			return canExecute;
		}

		internal void OnDeleteUser()
		{
			// The addresses of the selected rows are joined with "\r" into the confirmation text.
			var items = HRUsers?.Where(e => e.IsSelected).ToList();
			var userList = string.Join("\r", items.Select(e => e.EmailAddress));
			var title = ResourceHelper.GetString("HR.GrantAccess.RemoveUser");
			var informativeText = string.Format(ResourceHelper.GetString("HR.GrantAccess.Remove.MainText"), userList);
			var okText = ResourceHelper.GetString("HR.GrantAccess.Remove");
			if (_confirmationDialog.ShowConfirmationDialog(title, informativeText, okText))
			{
				
				// Active rows become ToBeDeleted and stay visible until Save sends them for
				// deletion. Pending rows become ToBeDeletedPendingSagePaySignIn. Both are
				// unselected and lose CanDelete. Other statuses are left alone even when selected.
				foreach (var item in HRUsers)
				{
					if (item.IsSelected)
					{
						if (item.UserStatus == HRUserStatus.Active)
						{
							item.UserStatus = HRUserStatus.ToBeDeleted;
							item.CanDelete = false;
							item.IsSelected = false;
						}

						// Checked after the Active branch, but an Active row has become
						// ToBeDeleted by now, so a row never goes through both branches.
						if (item.UserStatus == HRUserStatus.PendingSagePaySignIn)
						{
							item.UserStatus = HRUserStatus.ToBeDeletedPendingSagePaySignIn;
							item.CanDelete = false;
							item.IsSelected = false;
						}
					}
				}

				// Pending rows were never on the server, so they are simply dropped. The loop runs
				// backwards so that RemoveAt does not shift rows not yet checked; in [Active,
				// Pending, Pending] indices 2 and then 1 are removed.
				for (int i = HRUsers.Count - 1; i >= 0; --i)
				{
					if (HRUsers[i].UserStatus == HRUserStatus.ToBeDeletedPendingSagePaySignIn)
					{
						HRUsers.RemoveAt(i);
					}
				}

				// Raised because removals and status changes do not replace the collection
				// reference.
				RaisePropertyChanged(nameof(HRUsers));
				
			}
		}

		/// <summary>
		/// Save is enabled if any one of three things holds: some access-rights row is dirty, at
		/// least one pending user is valid, or there are ToBeDeleted users and all of them are
		/// valid. For example, with two pending users where only one is valid and nothing else
		/// changed, the result is true.
		/// </summary>
		internal bool CanSave(Window obj)
		{
			bool uarOk = false;
			bool pendingSignInOk = false;
			bool toBeDeletedOk = false;

			if (!IsBusy)
			{
				if (UserAccessRights is not null)
				{
					if (UserAccessRights.Any(uae => uae.IsDirty))
					{
						uarOk = true;
					}
				}

				if (HRUsers is not null)
				{
					if (HRUsers.Any(hru => hru.UserStatus == HRUserStatus.PendingSagePaySignIn))
					{
						if (HRUsers.Where(hru => hru.UserStatus == HRUserStatus.PendingSagePaySignIn).ToList().Any(hru => hru.IsValid))
						{
							pendingSignInOk = true;
						}
					}
				}

				if (HRUsers is not null)
				{
					if (HRUsers.Any(hru => hru.UserStatus == HRUserStatus.ToBeDeleted))
					{

						// Unlike pending users, every user marked for deletion must be valid; one
						// invalid row turns this check off.
						if (HRUsers.Where(hru => hru.UserStatus == HRUserStatus.ToBeDeleted).ToList().All(hru => hru.IsValid))
						{
							toBeDeletedOk = true;
						}
					}
				}

			}

			return uarOk || pendingSignInOk || toBeDeletedOk;
		}

		/// <summary>
		/// The three updates run in sequence, and a failure in one does not stop the later ones; it
		/// only sets isSuccessful to false. Success returns to SettingsView, while any failure
		/// reloads the email, access rights and users in place. The access check is not repeated on
		/// reload.
		/// </summary>
		internal async void OnSave(Window obj)
		{
			IsBusy = true;

			bool isSuccessful = true;

			try
			{
				if (UserAccessRights is not null)
				{
					if (UserAccessRights.Any(uar=>uar.IsDirty))
					{
						List<ApplyAccessRightsDTO> result = new List<ApplyAccessRightsDTO>();

						foreach (var item in UserAccessRights.Where(uar => uar.IsDirty).ToList())
						{
							// Sends the full state of every item under all parents. For example,
							// with A selected and B not, Activate is [A] and Deactivate is [B].
							var aa = new ApplyAccessRightsDTO()
							{
								UserId = item.UserId,
								Activate = item.AccessRightParents.SelectMany(a => a.AccessRightItems).Where(s => s.IsSelected).Select(s => s.AccessRight).ToList(),
								Deactivate = item.AccessRightParents.SelectMany(a => a.AccessRightItems).Where(s => !s.IsSelected).Select(s => s.AccessRight).ToList()
							};

							result.Add(aa);
						}

						var result2 = await Api.GetController<IExportDocumentsController>().SetUserAccessRightsAsync(result);
						if (!result2.Succeeded)
						{
							var title = ResourceHelper.GetString("UnexpectedErrorCaption");
							var mainText = string.Empty;
							var subText = string.Empty;
							_notificationDialog.ShowNotificationDialog(title, mainText, subText);
							isSuccessful = false;
						}

					}
				}

				if (HRUsers is not null)
				{
					if (HRUsers.Any(hru => hru.UserStatus == HRUserStatus.PendingSagePaySignIn))
					{
						var toAdd = HRUsers.Where(hru => hru.UserStatus == HRUserStatus.PendingSagePaySignIn).ToList();
						// Sends every pending user, including invalid ones, along with the token
						// from UIParameters.
						var result4 = await Api.GetController<IExportDocumentsController>().CreateHRUsersAsync(toAdd.Select(hru => hru.ToDTO()).ToList(), UIParameters.AuthenticationToken);
						if (!result4.Succeeded)
						{
							// On failure, Data, when there is one, is joined as text lines into the
							// message. It is assumed to hold the entries that could not be added.
							var noMessageStr = result4.Data != null ? string.Join("\r\n", result4.Data.Select(e => e)) : string.Empty;
							var title = ResourceHelper.GetString("UnexpectedErrorCaption");
							var mainText = string.Format(ResourceHelper.GetString("HR.ManageUsers.CantAdd"), noMessageStr);
							var subText = string.Empty;
							_notificationDialog.ShowNotificationDialog(title, mainText, subText);
							isSuccessful = false; // do not go to settings... model dialog will disappear behind the current window

						}
					}
				}

				if (HRUsers is not null)
				{
					if (HRUsers.Any(hru => hru.UserStatus == HRUserStatus.ToBeDeleted))
					{
						var toDelete = HRUsers.Where(hru => hru.UserStatus == HRUserStatus.ToBeDeleted).ToList();
						// Pending rows marked for deletion were already removed locally, so only
						// server users with ToBeDeleted status are sent.
						var result5 = await Api.GetController<IExportDocumentsController>().DeleteHRUsersAsync(toDelete.Select(hru => hru.ToDTO()).ToList(), UIParameters.AuthenticationToken);

						if (!result5.Succeeded)
						{
							// A failed delete with no Data shows nothing, but still counts as a
							// failure, so the view stays and reloads.
							if (result5.Data != null && result5.Data.Any())
							{
								var noMessageStr = string.Join("\r\n", result5.Data.Select(e => e));
								var title = ResourceHelper.GetString("UnexpectedErrorCaption");
								var mainText = string.Format(ResourceHelper.GetString("HR.ManageUsers.CantDelete"), noMessageStr);
								var subText = string.Empty;
								_notificationDialog.ShowNotificationDialog(title, mainText, subText);
							}

							isSuccessful = false; // do not go to settings... model dialog will disappear behind the current window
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
				// IsBusy is cleared before the navigation or reload below, so the reload runs with
				// commands enabled.
				await SafeInvokeAsync(() => { IsBusy = false; });
			}

			// If successful then we concluded our work and go back to the settings view.
			if (isSuccessful)
			{
				ReturnToSettingsView();    // Success and doesn't Matter what region we are from....Go back to the main settings view.
			}
			else
			{
				var userInfo = await _solviVanHelper.GetCurrentUserInfoAsync();
				_currentUserEmailAddress = userInfo?.Email;

				await GetUserAccessRights();
				await GetHRUsers();
			}
		}

		/// <summary>
		/// Cancel stays available whenever no load or save is running, even if there are unsaved
		/// edits.
		/// </summary>
		internal bool CanCancel(Window obj)
		{
			return !IsBusy;
		}

		[ExcludeFromCodeCoverage]
		internal void OnCancel(Window obj)
		{
			ReturnToSettingsView();    // Cancel ...Go back to the main settings view
		}
		#region Event Handlers
		/// <summary>
		/// Save is re-evaluated only on AccessRightParents changes, which are assumed to accompany
		/// IsDirty changes.
		/// </summary>
		private void UserAccessRights_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(UserAccessRightsWrapper.AccessRightParents))
			{
				((DelegateCommand<Window>)SaveCommand).RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Selection changes refresh Delete, and status changes refresh Save. Email edits rebuild
		/// the address list, rerun the duplicate check over all users and refresh Save, since
		/// validity may have changed.
		/// </summary>
		private void HRUser_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(HRUserWrapper.IsSelected))
			{
				((DelegateCommand)DeleteUserCommand).RaiseCanExecuteChanged();
			}

			if (e.PropertyName == nameof(HRUserWrapper.UserStatus))
			{
				((DelegateCommand<Window>)SaveCommand).RaiseCanExecuteChanged();
			}

			if (e.PropertyName == nameof(HRUserWrapper.EmailAddress))
			{
				_emailAddresses = EmailHelper.BuildEmailList(HRUsers);
				EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, HRUsers);
				((DelegateCommand<Window>)SaveCommand).RaiseCanExecuteChanged();
			}

		}



		#endregion
	}
}
