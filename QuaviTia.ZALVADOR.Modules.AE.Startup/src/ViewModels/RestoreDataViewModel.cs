/*
 * Lists archived payroll backups covering the pay dates that need rolling back, and restores one
 * of them, picked either from the list or through a file dialog. Initialise takes the Task from
 * its arguments, then LoadData fills PayPeriods and Items. RestoreCommand and BrowseCommand both
 * go through PerformRestore, which calls RestoreFile with CheckRestore as the callback.
 * CheckRestore decides whether the restored backup removed the need for rollback, marks the task
 * saved only in that case, and closes the window on the UI thread.
 */
using AE.HillValley.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using SDK.API.Interfaces;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.Workflow.WorkflowModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
	public class PayPeriod
	{
		public DateTime Date { get; set; }

		public string PayFrequencies { get; set; }
	}

	public class RestoreDataViewModel : ViewModelBase
	{
		#region Fields
		private readonly IDialogService _dialogService;

		private readonly IRollbackOperations _rollbackOperations;

		private readonly HeaderInfo _headerInfo = new HeaderInfo("RestoreData", true);

		private Task _task;

		private IEnumerable<ArchiveListItemWrapper> _items;

		private ArchiveListItemWrapper _selectedBackup;

		private IEnumerable<PayPeriod> _payPeriods;

		private ICommand _browseCommand;

		private RelayCommand _restoreCommand;

		private ICommand _closeCommand;
		#endregion

		public RestoreDataViewModel(
			INavigationService ns,
			IDialogService ds,
			IAppServiceAE appServiceAe)
			: base(ns)
		{
			_rollbackOperations = appServiceAe.RollbackOperations;
			_dialogService = ds;
		}

		public HeaderInfo HeaderInfo
		{
			get { return _headerInfo; }
		}

		public string RestorePrompt
		{
			get
			{
				// PayPeriods is sorted by ascending date, so the prompt names the earliest pay
				// date; with no periods the prompt is empty.
				PayPeriod payPeriod = PayPeriods.FirstOrDefault();

				if (payPeriod != null)
				{
					return string.Format(ResourceHelper.GetString("RestorePromptFormat"), payPeriod.Date);
				}

				return string.Empty;
			}
		}

		public override void Initialise<A>(IView view, A args)
		{
			if (args is Task)
			{
				_task = args as Task;
			}

			base.Initialise(view);

			LoadData();
		}

		private void LoadData()
		{
			ICollection<InvalidUpdateDTO> dates = _rollbackOperations.GetPayDatesToRollback().Data;

			if (dates != null)
			{
				// This is a deferred LINQ query, so the projection and sort run again each time
				// PayPeriods is enumerated.
				PayPeriods = dates.Select(i =>
					new PayPeriod
						{
							Date = i.PayDate,
							PayFrequencies = i.PayFrequencies.ToString()
						}).OrderBy(pp => pp.Date);

				if (PayPeriods != null && PayPeriods.Any())
				{
					// Because of the ascending sort, the first and last periods are the earliest
					// and latest pay dates, and they bound the archive query.
					PayPeriod from = PayPeriods.FirstOrDefault();
					PayPeriod to = PayPeriods.LastOrDefault();

					if (from != null && to != null)
					{
						// For example, with pay dates D1 < D2 < D3 only archives from D1 to D3 are
						// listed; when there are no dates, Items keeps its previous value.
						Items = WrapperFactory.WrapObjects<ArchiveListItemWrapper, ArchiveListItemDTO>(
							_rollbackOperations.GetArchiveList(from.Date, to.Date).Data);
					}
				}

				// Raised here because the prompt is derived from PayPeriods and is not refreshed
				// by its setter.
				RaisePropertyChanged(() => RestorePrompt);
			}
		}

		public IEnumerable<ArchiveListItemWrapper> Items
		{
			get { return _items; }
			private set { Set(() => Items, ref _items, value); }
		}

		public ArchiveListItemWrapper SelectedBackup
		{
			get { return _selectedBackup; }
			set
			{
				if (Set(() => SelectedBackup, ref _selectedBackup, value))
				{
					// Lets the Restore button become enabled or disabled as soon as a backup is
					// chosen or cleared.
					RestoreCommand.RaiseCanExecuteChanged();
				}
			}
		}

		public IEnumerable<PayPeriod> PayPeriods
		{
			get { return _payPeriods; }
			private set { Set(() => PayPeriods, ref _payPeriods, value); }
		}

		public ICommand BrowseCommand
		{
			get
			{
				return _browseCommand ?? (
					_browseCommand = new RelayCommand(
						() =>
						{
							string location = _rollbackOperations.GetDefaultBackupPath().Data;
							string path = _dialogService.ShowFileOpenDialog(
								"Choose a backup to restore",
								location,
								"Payroll Backups (*.001)|*.001");

							// Cancelling the dialog yields an empty path, so nothing is restored.
							if (!string.IsNullOrEmpty(path))
							{
								PerformRestore(path);
							}
						}));
			}
		}

		public RelayCommand RestoreCommand
		{
			get
			{
				// The can-execute check keeps SelectedBackup.FilePath from being read while no
				// backup is selected.
				return _restoreCommand ?? (
					_restoreCommand = new RelayCommand(
						() => PerformRestore(SelectedBackup.FilePath),
						() => SelectedBackup != null));
			}
		}

		private void PerformRestore(string path)
		{
			try
			{
				// The flag is cleared first, so the task stays unsaved unless CheckRestore later
				// confirms a usable restore.
				_task.IsSaved = false;
				_rollbackOperations.RestoreFile(path, CheckRestore);
			}
			catch (Exception ex)
			{
				// Any exception from the restore call is shown with its message appended, and the
				// window stays open.
				_dialogService.ShowMessage(
					View,
					new MessageArgs(
						MessageTypeEnum.Error,
						ResourceHelper.GetString("RestoreErrorTitle"),
						ResourceHelper.GetString("RestoreErrorMessage") + Environment.NewLine + ex.Message,
						MessageBoxButton.OK));
			}
		}

		private void CheckRestore(IResult result)
		{
			// With no result or no validation, nothing happens and the window stays open.
			if (result != null
				&& result.Validation != null)
			{
				if (result.Validation.Succeeded)
				{
					// A backup counts as usable only if no rollback is still needed after
					// restoring it.
					RestoredBackupIsValid = !_rollbackOperations.IsRollbackNeeded().Data;

					if (!RestoredBackupIsValid)
					{
						_dialogService.ShowMessage(
							View,
							new MessageArgs(
								MessageTypeEnum.Warning,
								ResourceHelper.GetString("UnusableBackupTitle"),
								ResourceHelper.GetString("UnusableBackupMessage"),
								MessageBoxButton.OK));

						// Returning here keeps the window open and leaves IsSaved false, so the
						// user can try another backup.
						return;
					}

					// Only this path marks the task saved; the window closes once the information
					// message is dismissed.
					_task.IsSaved = true;

					// Close the window with success result
					_dialogService.ShowMessage(
						View,
						new MessageArgs(
							MessageTypeEnum.Info,
							ResourceHelper.GetString("UsableBackupTitle"),
							ResourceHelper.GetString("UsableBackupMessage"),
							_ => DispatcherHelper.CheckBeginInvokeOnUI(() => // dispatch to the GUI thread
							   OnRequestClose(null)),
							MessageBoxButton.OK));
				}
				else
				{
					// A failed restore closes the window without a message, and IsSaved stays
					// false.
					DispatcherHelper.CheckBeginInvokeOnUI(() => // dispatch to the GUI thread
						OnRequestClose(null));
				}
			}
		}

		/// <summary>
		/// Set only by CheckRestore, after a restore that passed validation.
		/// </summary>
		public bool RestoredBackupIsValid { get; private set; }

		public ICommand CloseCommand
		{
			get
			{
				return _closeCommand ?? (
					_closeCommand = new RelayCommand(
						() => OnRequestClose(null)));
			}
		}

		public int HelpId
		{
			get { return ResourceHelper.GetInt32("WebHelp.AutoEnrolment.RestoreData"); }
		}
	}
}
